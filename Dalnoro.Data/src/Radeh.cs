/*
 * Describes a grouping identified both by an Id and by a separate RadehNumber, with a title, its
 * owning branch, and the Section entities that belong to it. The properties only pass values to
 * and from their fields, and the constructor starts Sections as an empty list.
 */
namespace Dalnoro.Data
{
    using System.Collections.Generic;

    /// <summary>
    /// راده
    /// </summary>
    public class Radeh : EntityBaseType
    {
        // Field
        private int _id;

        /// <summary>
        /// RadehNumber is a separate value from Id, and nothing here ties the two together.
        /// </summary>
        private int _radehNumber;

        private string _title;

        /// <summary>
        /// BranchCode and the Branch reference are independent fields, so changing one leaves the
        /// other as it was.
        /// </summary>
        private int _branchCode;

        private Branch _branch;

        private List<Section> _sections;

        // Method 
        public Radeh()
        {
            Sections = new List<Section>();
        }

        // Property

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public int RadehNumber
        {
            get
            {
                return _radehNumber;
            }
            set
            {
                _radehNumber = value;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        public int BranchCode
        {
            get
            {
                return _branchCode;
            }
            set
            {
                _branchCode = value;
            }
        }

        public virtual Branch Branch
        {
            get
            {
                return _branch;
            }
            set
            {
                _branch = value;
            }
        }

        public virtual List<Section> Sections
        {
            get
            {
                return _sections;
            }
            set
            {
                _sections = value;
            }
        }
    }
}
