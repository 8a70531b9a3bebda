/*
 * Strips related records from DTOs by setting single references to null and emptying collections
 * in place, so only the entity's own fields stay populated. Each overload handles one DTO type,
 * and several overloads have empty bodies that leave their DTO unchanged. Collections are cleared
 * rather than replaced, so any other holder of the same collection instance also sees it emptied.
 * The employee DTO has two variants: the add variant also empties EmpYearSpecs, while the edit
 * variant keeps them. No method checks its argument, so passing null to a non-empty overload
 * throws NullReferenceException on the first member access.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities
{
    using Dalnoro.SharedConcepts.Dto;

    public static class NavigationPropertyHelper
    {
        #region NullNavigationProperty

        public static void NullNavigationProperty(DtoBranch entity)
        {
            // Each collection is read into a local and cleared only when non-null; a null
            // collection stays null rather than becoming an empty one.
            var branchGates = entity.Gates;
            if (branchGates != null)
                branchGates.Clear();
            var branchCards = entity.BranchCards;
            if (branchCards != null)
                branchCards.Clear();
            var groups = entity.Groups;
            if (groups != null)
                groups.Clear();
            var services = entity.Services;
            if (services != null)
                services.Clear();
            var shifts = entity.Shifts;
            if (shifts != null)
                shifts.Clear();
            var users = entity.Users;
            if (users != null)
                users.Clear();
        }

        /// <summary>
        /// An empty body: the DTO passes through unchanged.
        /// </summary>
        public static void NullNavigationProperty(DtoReportSubtitle entity)
        {

        }

        public static void NullNavigationProperty(DtoPosition entity)
        {

        }

        public static void NullNavigationProperty(DtoService entity)
        {
            entity.Branch = null;
        }

        /// <summary>
        /// ParentSection is also a section, and nulling it cuts the chain at the first level, so no
        /// ancestors travel with this section.
        /// </summary>
        public static void NullNavigationProperty(DtoSection entity)
        {
            entity.Branch = null;
            entity.ParentSection = null;
            entity.Radeh = null;
        }

        /// <summary>
        /// Only the value list is emptied; the values themselves are untouched and remain in any
        /// other collection that holds them.
        /// </summary>
        public static void NullNavigationProperty(DtoSpecialGroup entity)
        {
            var specialGroupValues = entity.SpecialGroupValues;
            if (specialGroupValues != null)
                specialGroupValues.Clear();
        }

        public static void NullNavigationProperty(DtoSpecialGroupValue entity)
        {

        }

        public static void NullNavigationProperty(DtoEmpType entity)
        {

        }

        public static void NullNavigationProperty(DtoMonthSpecTitle entity)
        {

        }

        public static void NullNavigationProperty(DtoGate entity)
        {
            entity.Branch = null;
        }

        public static void NullNavigationProperty(DtoEmpYearSpec entity)
        {

        }

        public static void NullNavigationProperty(DtoUserAccessGroup entity)
        {
            var users = entity.Users;
            if (users != null)
                users.Clear();
        }

        public static void NullNavigationProperty(DtoUserActivity entity)
        {

        }

        /// <summary>
        /// Only the back reference to the owning user is dropped.
        /// </summary>
        public static void NullNavigationProperty(DtoUserProfile entity)
        {
            entity.User = null;
        }

        public static void NullNavigationProperty(DtoUser entity)
        {
            entity.Branch = null;
            entity.UserAccessGroup = null;
            // ParentUser (the creator) is a DtoUser too. Nulling it keeps the creator's own references from
            // travelling with this user.
            entity.ParentUser = null;
            // Every user-owned collection is emptied in place, including ChildUsers. Those child
            // users therefore drop out of this object graph for any other code that shares these
            // collection instances.
            var recoveries = entity.Recoveries;
            if (recoveries != null)
                recoveries.Clear();
            var createdUsers = entity.ChildUsers;
            if (createdUsers != null)
                createdUsers.Clear();
            var createdActivities = entity.UserActivities;
            if (createdActivities != null)
                createdActivities.Clear();
            var createdProfiles = entity.UserProfiles;
            if (createdProfiles != null)
                createdProfiles.Clear();
            var createdHandools = entity.Handworks;
            if (createdHandools != null)
                createdHandools.Clear();
            var createdOvers = entity.Overs;
            if (createdOvers != null)
                createdOvers.Clear();
            // UserSections is deliberately not cleared. The link rows stay, but each one loses its
            // Section reference. For example, a user with two sections keeps both rows with
            // Section set to null. A null list is skipped, and an empty list loops zero times.
            if (entity.UserSections != null)
                foreach (var item in entity.UserSections)
                    item.Section = null;
        }

        public static void NullNavigationProperty(DtoGroup entity)
        {

        }

        /// <summary>
        /// Both ends of the branch-card link are nulled, leaving only the row's own fields.
        /// </summary>
        public static void NullNavigationProperty(DtoBranchCard entity)
        {
            entity.Branch = null;
            entity.Card = null;
        }

        public static void NullNavigationProperty(DtoMor_Mam entity)
        {
            entity.Card = null;
        }

        public static void NullNavigationProperty(DtoDataFile entity)
        {
            entity.Device = null;
        }

        public static void NullNavigationProperty(DtoGrade entity)
        {

        }

        public static void NullNavigationProperty(DtoProduct entity)
        {

        }

        public static void NullNavigationProperty(DtoDevice entity)
        {
            // A device keeps no Gate or Product object, so a gate's branch cannot be reached
            // through it.
            entity.Gate = null;
            entity.Product = null;
        }

        /// <summary>
        /// We should not transmit entire relatves records to client
        /// </summary>
        /// <param name="entity"></param>
        public static void NullNavigationPropertyForEmployeeAdd(DtoEmployee entity)
        {
            // Every single-valued reference, including the five SpecialGroupValue slots, is nulled
            // before the collections are handled.
            entity.Grade = null;
            entity.Position = null;
            entity.Section = null;
            entity.SpecialGroupValue1 = null;
            entity.SpecialGroupValue2 = null;
            entity.SpecialGroupValue3 = null;
            entity.SpecialGroupValue4 = null;
            entity.SpecialGroupValue5 = null;
            entity.Service = null;
            entity.EmpType = null;
            entity.Group = null;
            entity.HospitalProductivity = null;
            entity.EmployeeExtendedInfo = null;
            var empGrps = entity.EmpGrps;
            if (empGrps != null)
                empGrps.Clear();
            // Only the add variant empties EmpYearSpecs; the edit variant below leaves them
            // intact.
            var empYearSpecs = entity.EmpYearSpecs;
            if (empYearSpecs != null)
                empYearSpecs.Clear();
        }

        /// <summary>
        /// Matches the add variant except that EmpYearSpecs survives, so year specs attached to an
        /// edited employee are still returned.
        /// </summary>
        public static void NullNavigationPropertyForEmployeeEdit(DtoEmployee entity)
        {
            entity.Grade = null;
            entity.Position = null;
            entity.Section = null;
            entity.SpecialGroupValue1 = null;
            entity.SpecialGroupValue2 = null;
            entity.SpecialGroupValue3 = null;
            entity.SpecialGroupValue4 = null;
            entity.SpecialGroupValue5 = null;
            entity.Service = null;
            entity.EmpType = null;
            entity.Group = null;
            entity.HospitalProductivity = null;
            entity.EmployeeExtendedInfo = null;
            var empGrps = entity.EmpGrps;
            if (empGrps != null)
                empGrps.Clear();
        }

        /// <summary>
        /// We should not transmit entire relatves records to client
        /// </summary>
        /// <param name="userGate"></param>
        internal static void NullNavigationPropertyForUserGate(DtoUserGate userGate)
        {
            // An internal method, so it is reachable only from this assembly; only the Gate
            // reference is dropped, and every other field stays.
            userGate.Gate = null;
        }

        /// <summary>
        /// An empty body, so reason DTOs are returned as given.
        /// </summary>
        public static void NullNavigationProperty(DtoEzReason entity)
        {

        }

        #endregion
    }
}
