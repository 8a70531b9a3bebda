/*
 * Stores one user setting as a code and value pair per application, with its modification date
 * held as an int and exposed as a lazily converted Gregorian date.
 */
using System;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewUserProfile
    {
        public int Id { get; set; }

        public Guid UserId { get; set; }

        public int SettingCode { get; set; }

        public string SettingValue { get; set; }

        public int ApplicationId { get; set; }

        public int ModifyDate { get; set; }

        private DateTime? _modifyDateStandardDate;

        #region Properties

        public ApplicationEnum ApplicationIdEnum => (ApplicationEnum)ApplicationId;

        public DateTime ModifyDateStandardDate
        {
            get
            {
                // The conversion runs only on the first read, so a later change to ModifyDate is
                // not reflected once a value is cached.
                if (!_modifyDateStandardDate.HasValue)
                {
                    var modifyDate = new PersianDateTime(ModifyDate);
                    _modifyDateStandardDate = modifyDate.ToDateTime();
                }

                return (DateTime)_modifyDateStandardDate;
            }
            set
            {
                // Assigning replaces the cached date directly and leaves ModifyDate unchanged.
                _modifyDateStandardDate = value;
            }
        }

        #endregion
    }
}
