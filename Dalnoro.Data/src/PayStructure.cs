/*
 * Holds one row of a pay layout as a plain entity deriving from EntityBaseType. Each instance
 * carries an expression, a field name, a length, an alignment flag, a field type and a pay format,
 * and is tied to a branch both by the BranchCode number and by the Branch reference. Every
 * property passes values straight to and from its backing field with no validation. The two
 * read-only enum properties reinterpret the stored short codes through the aliased
 * DalnoroDefinitions type.
 */
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.Data
{
    using Dalnoro.SharedConcepts;

    public class PayStructure : EntityBaseType
    {
        // Field
        private int _id;

        private string _expression;

        private short _length;

        private string _fieldName;

        private bool _isLeftAlign;

        private short _fieldType;

        private int _branchCode;

        private short _payFormat;

        /// <summary>
        /// BranchCode and Branch are stored independently, and setting one never updates the other,
        /// so code that changes the branch must keep both consistent itself.
        /// </summary>
        private Branch _branch;
        /// <summary>
        /// Constant table name string; because it is const, its value is compiled into any caller
        /// that reads it.
        /// </summary>
        public const string TableName = "PayStructure";

        // Method 
        public PayStructure()
        {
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

        public string Expression
        {
            get
            {
                return _expression;
            }
            set
            {
                _expression = value;
            }
        }

        public short Length
        {
            get
            {
                return _length;
            }
            set
            {
                _length = value;
            }
        }

        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                _fieldName = value;
            }
        }

        public bool IsLeftAlign
        {
            get
            {
                return _isLeftAlign;
            }
            set
            {
                _isLeftAlign = value;
            }
        }

        public short FieldType
        {
            get
            {
                return _fieldType;
            }
            set
            {
                _fieldType = value;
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

        public short PayFormat
        {
            get
            {
                return _payFormat;
            }
            set
            {
                _payFormat = value;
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

        /// <summary>
        /// Casts the raw PayFormat short with no range check, so a stored code that matches no
        /// member yields an unnamed enum value rather than an exception; a switch over it needs a
        /// default branch.
        /// </summary>
        public DalnoroDefinitions.PayFormatEnumeration PayFormatEnum
        {
            get
            {
                return (DalnoroDefinitions.PayFormatEnumeration)PayFormat;
            }
        }
        
        /// <summary>
        /// Uses the same unchecked cast on FieldType, and because it is computed on each read it
        /// always reflects the current FieldType value.
        /// </summary>
        public DalnoroDefinitions.PayrollFieldTypeEnumeration FieldTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.PayrollFieldTypeEnumeration)FieldType;
            }
        }
    }
}
