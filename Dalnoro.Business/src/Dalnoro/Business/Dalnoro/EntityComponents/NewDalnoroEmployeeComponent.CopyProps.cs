/*
 * Three static helpers copy one fixed set of employee fields, covering names, audit stamps,
 * identity papers, family and personal details, picture and type, from a source object onto a
 * target whose type is the source type or derives from it. FillFromSummarySp and FillFromSummary
 * write into a target the caller already holds. Both do nothing when either argument is null.
 * ConvertSummaryList instead creates a fresh TDbEntity for each input element and returns them in
 * a new list. The three field lists match one for one, so a change to one is expected in the
 * others.
 */
using System;
using System.Collections.Generic;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        #region Copy Props
        /// <summary>
        /// Fills an existing target from a NewDalnoroEmployeeSummarySp source. The constraint lets
        /// a more derived instance be filled from a plain one. Any member of dbEntity that is not
        /// in the list below keeps the value it already had.
        /// </summary>
        static internal void FillFromSummarySp<TDbEntity>(TDbEntity dbEntity, NewDalnoroEmployeeSummarySp viewItem)
              where TDbEntity : NewDalnoroEmployeeSummarySp
        {
            // A null target or a null source makes the call a silent no-op. The caller gets no
            // signal that nothing was copied.
            if (dbEntity != null && viewItem != null)
            {

                dbEntity.FirstNameEn = viewItem.FirstNameEn;
                dbEntity.LastNameEn = viewItem.LastNameEn;
                dbEntity.FatherNameEn = viewItem.FatherNameEn;
                // The audit fields are copied like any other field. The target ends up with the
                // source's create and modify stamps, not new ones.
                dbEntity.CreateDateTime = viewItem.CreateDateTime;
                dbEntity.CreateUserId = viewItem.CreateUserId;
                dbEntity.ModifyDateTime = viewItem.ModifyDateTime;
                dbEntity.ModifyUserId = viewItem.ModifyUserId;
                dbEntity.IdentitySerial = viewItem.IdentitySerial;
                dbEntity.IdentitySeri = viewItem.IdentitySeri;
                dbEntity.IdentityNo = viewItem.IdentityNo;
                dbEntity.IdentityPlaceOfIssueId = viewItem.IdentityPlaceOfIssueId;
                dbEntity.IdentityDateOfIssue = viewItem.IdentityDateOfIssue;
                dbEntity.SpouseStatus = viewItem.SpouseStatus;
                dbEntity.MilitaryServiceStatus = viewItem.MilitaryServiceStatus;
                dbEntity.NumberOfChildren = viewItem.NumberOfChildren;
                dbEntity.Education = viewItem.Education;
                dbEntity.FieldOfStudy = viewItem.FieldOfStudy;
                dbEntity.Religion = viewItem.Religion;
                dbEntity.Nationality = viewItem.Nationality;
                dbEntity.NationalCode = viewItem.NationalCode;
                dbEntity.Residence = viewItem.Residence;
                dbEntity.BirthPlaceId = viewItem.BirthPlaceId;
                dbEntity.BirthDate = viewItem.BirthDate;
                dbEntity.Gender = viewItem.Gender;
                dbEntity.IsDead = viewItem.IsDead;
                dbEntity.PictureId = viewItem.PictureId;
                dbEntity.HandL = viewItem.HandL;
                dbEntity.EyeL = viewItem.EyeL;
                dbEntity.Type = viewItem.Type;
            }
        }

        /// <summary>
        /// Turns a list typed as the base summary into a list of TDbEntity. It allocates one new
        /// object per element rather than casting, so the result never shares instances with the
        /// input list.
        /// </summary>
        static internal List<TDbEntity> ConvertSummaryList<TDbEntity>(List<NewDalnoroEmployeeSummary> selected)
            where TDbEntity : NewDalnoroEmployeeSummary
        {
            // The list is created before the null check, so a null input yields an empty list
            // rather than null.
            var retList = new List<TDbEntity>();
            if (selected != null)
            {
                // The Type is looked up once and reused for every element in the loop.
                var typeOfDb = typeof(TDbEntity);
                foreach (var itemFrom in selected)
                {
                    // Activator.CreateInstance(Type) needs a public parameterless constructor on
                    // TDbEntity, or it throws. Elements are read with no null check, so every
                    // element of selected must be non-null. For example, an input of three
                    // summaries produces three new TDbEntity objects.
                    var itemTo = (TDbEntity)Activator.CreateInstance(typeOfDb);
                    // The assignments below follow the same field order as the two Fill methods.
                    // Keep all three in step when a field is added or removed.
                    itemTo.FirstNameEn = itemFrom.FirstNameEn;
                    itemTo.LastNameEn = itemFrom.LastNameEn;
                    itemTo.FatherNameEn = itemFrom.FatherNameEn;
                    itemTo.CreateDateTime = itemFrom.CreateDateTime;
                    itemTo.CreateUserId = itemFrom.CreateUserId;
                    itemTo.ModifyDateTime = itemFrom.ModifyDateTime;
                    itemTo.ModifyUserId = itemFrom.ModifyUserId;
                    itemTo.IdentitySerial = itemFrom.IdentitySerial;
                    itemTo.IdentitySeri = itemFrom.IdentitySeri;
                    itemTo.IdentityNo = itemFrom.IdentityNo;
                    itemTo.IdentityPlaceOfIssueId = itemFrom.IdentityPlaceOfIssueId;
                    itemTo.IdentityDateOfIssue = itemFrom.IdentityDateOfIssue;
                    itemTo.SpouseStatus = itemFrom.SpouseStatus;
                    itemTo.MilitaryServiceStatus = itemFrom.MilitaryServiceStatus;
                    itemTo.NumberOfChildren = itemFrom.NumberOfChildren;
                    itemTo.Education = itemFrom.Education;
                    itemTo.FieldOfStudy = itemFrom.FieldOfStudy;
                    itemTo.Religion = itemFrom.Religion;
                    itemTo.Nationality = itemFrom.Nationality;
                    itemTo.NationalCode = itemFrom.NationalCode;
                    itemTo.Residence = itemFrom.Residence;
                    itemTo.BirthPlaceId = itemFrom.BirthPlaceId;
                    itemTo.BirthDate = itemFrom.BirthDate;
                    itemTo.Gender = itemFrom.Gender;
                    itemTo.IsDead = itemFrom.IsDead;
                    itemTo.PictureId = itemFrom.PictureId;
                    itemTo.HandL = itemFrom.HandL;
                    itemTo.EyeL = itemFrom.EyeL;
                    itemTo.Type = itemFrom.Type;

                    // Items are appended in input order, so output index i corresponds to input
                    // index i and the counts are equal.
                    retList.Add(itemTo);
                }
            }
            // Callers can rely on a non-null list. They receive an empty one when the input was
            // null or had no elements.
            return retList;
        }

        /// <summary>
        /// Same field-by-field copy as FillFromSummarySp, but for NewDalnoroEmployeeSummary. If either
        /// argument is null nothing is copied. When a field is added to the summary, this method,
        /// FillFromSummarySp and ConvertSummaryList must each be updated by hand, or the new field
        /// is silently left out.
        /// </summary>
        static internal void FillFromSummary<TDbEntity>(TDbEntity dbEntity, NewDalnoroEmployeeSummary viewItem)
            where TDbEntity : NewDalnoroEmployeeSummary
        {
            // The same null guard as in FillFromSummarySp. When the guard fails, dbEntity is left
            // untouched.
            if (dbEntity != null && viewItem != null)
            {

                dbEntity.FirstNameEn = viewItem.FirstNameEn;
                dbEntity.LastNameEn = viewItem.LastNameEn;
                dbEntity.FatherNameEn = viewItem.FatherNameEn;
                dbEntity.CreateDateTime = viewItem.CreateDateTime;
                dbEntity.CreateUserId = viewItem.CreateUserId;
                dbEntity.ModifyDateTime = viewItem.ModifyDateTime;
                dbEntity.ModifyUserId = viewItem.ModifyUserId;
                dbEntity.IdentitySerial = viewItem.IdentitySerial;
                dbEntity.IdentitySeri = viewItem.IdentitySeri;
                dbEntity.IdentityNo = viewItem.IdentityNo;
                dbEntity.IdentityPlaceOfIssueId = viewItem.IdentityPlaceOfIssueId;
                dbEntity.IdentityDateOfIssue = viewItem.IdentityDateOfIssue;
                dbEntity.SpouseStatus = viewItem.SpouseStatus;
                // Identity and status fields are copied as plain values with no validation here.
                // Whatever the source holds, including null or default values, overwrites the
                // target.
                dbEntity.MilitaryServiceStatus = viewItem.MilitaryServiceStatus;
                dbEntity.NumberOfChildren = viewItem.NumberOfChildren;
                dbEntity.Education = viewItem.Education;
                dbEntity.FieldOfStudy = viewItem.FieldOfStudy;
                dbEntity.Religion = viewItem.Religion;
                dbEntity.Nationality = viewItem.Nationality;
                dbEntity.NationalCode = viewItem.NationalCode;
                dbEntity.Residence = viewItem.Residence;
                dbEntity.BirthPlaceId = viewItem.BirthPlaceId;
                dbEntity.BirthDate = viewItem.BirthDate;
                dbEntity.Gender = viewItem.Gender;
                dbEntity.IsDead = viewItem.IsDead;
                dbEntity.PictureId = viewItem.PictureId;
                dbEntity.HandL = viewItem.HandL;
                dbEntity.EyeL = viewItem.EyeL;
                // Type is the last field copied. Nothing is returned, so the caller observes the
                // result only through dbEntity.
                dbEntity.Type = viewItem.Type;
            }
        }

        #endregion Copy Props
    }
}
