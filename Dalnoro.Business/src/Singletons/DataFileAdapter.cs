/*
 * Presents a data file that comes from a new calculation engine, a calculation engine or a self
 * data organizer as one object with four mapped properties. A constructor overload per source
 * stores the given object and records its source type. Each mapped property then switches on that
 * type and reads or writes the matching member of the wrapped object. Setters write into the
 * wrapped object itself, so any code holding that same object sees the change. The raw wrapped
 * objects stay reachable through read-only properties for members the adapter does not map.
 */
using Dalnoro.Business.Shared.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.Framework.BusinessBase.Self.Dto;

namespace Singletons
{
    /// <summary>
    /// Wraps one data file from any of three sources behind a single view. Only the field matching
    /// the constructor's source is set; the other two stay null.
    /// </summary>
    internal sealed class DataFileAdapter
    {
        /// <summary>
        /// Readonly only fixes which object is wrapped; the mapped property setters still change
        /// that object's members.
        /// </summary>
        private readonly NewCalculationDataFileInfo _newDataFileFromCalculationEngine;
        private readonly CalculationDataFileInfo _dataFileFromCalculationEngine;
        private readonly SelfDataOrganizerDataFileInfo _dataFileFromSelfDataOrganizer;
        /// <summary>
        /// Fixed by the constructor and chooses which wrapped object every property reads and
        /// writes.
        /// </summary>
        private readonly SourceDataFileTypeEnumeration _dataFileType;

        /// <summary>
        /// Choosing an overload is the only way to set the source type, so an adapter can never
        /// later switch to another source. No null check is made here, so a null is only noticed by
        /// a mapped getter or setter.
        /// </summary>
        public DataFileAdapter(NewCalculationDataFileInfo dataFile)
        {
            _newDataFileFromCalculationEngine = dataFile;
            _dataFileType = SourceDataFileTypeEnumeration.NewCalculationEngine;
        }

        public DataFileAdapter(CalculationDataFileInfo dataFile)
        {
            _dataFileFromCalculationEngine = dataFile;
            _dataFileType = SourceDataFileTypeEnumeration.CalculationEngine;
        }

        public DataFileAdapter(SelfDataOrganizerDataFileInfo dataFile)
        {
            _dataFileFromSelfDataOrganizer = dataFile;
            _dataFileType = SourceDataFileTypeEnumeration.SelfDataOrganizer;
        }

        /// <summary>
        /// Reads null unless the adapter was built from a NewCalculationDataFileInfo, so testing
        /// which of these three accessors is non-null tells a caller the source without reaching
        /// _dataFileType.
        /// </summary>
        public NewCalculationDataFileInfo NewDataFileFromCalculationEngine
        {
            get { return _newDataFileFromCalculationEngine; }
        }

        public CalculationDataFileInfo DataFileFromCalculationEngine
        {
            get { return _dataFileFromCalculationEngine; }
        }

        public SelfDataOrganizerDataFileInfo DataFileFromSelfDataOrganizer
        {
            get { return _dataFileFromSelfDataOrganizer; }
        }

        /// <summary>
        /// Maps to Old_UploadId on every source. On get, an unmatched source type returns 0; on
        /// set, it does nothing.
        /// </summary>
        public short FileId
        {
            get
            {
                var result = (short) 0;
                // Example: an adapter built from a CalculationDataFileInfo whose Old_UploadId is
                // 12 takes the second case and returns 12.
                switch (_dataFileType)
                {
                    case SourceDataFileTypeEnumeration.NewCalculationEngine:
                        // The wrapped object is not null-checked, so a null passed to the
                        // constructor throws here.
                        result = NewDataFileFromCalculationEngine.Old_UploadId;
                        break;
                    case SourceDataFileTypeEnumeration.CalculationEngine:
                        result = DataFileFromCalculationEngine.Old_UploadId;
                        break;
                    case SourceDataFileTypeEnumeration.SelfDataOrganizer:
                        result = DataFileFromSelfDataOrganizer.Old_UploadId;
                        break;
                }

                return result;
            }
            set
            {
                // The wrapped types are changed here through property access, which C# allows only
                // on reference types, so this writes into the object passed to the constructor,
                // not into a copy.
                switch (_dataFileType)
                {
                    case SourceDataFileTypeEnumeration.NewCalculationEngine:
                        NewDataFileFromCalculationEngine.Old_UploadId = value;
                        break;
                    case SourceDataFileTypeEnumeration.CalculationEngine:
                        DataFileFromCalculationEngine.Old_UploadId = value;
                        break;
                    case SourceDataFileTypeEnumeration.SelfDataOrganizer:
                        DataFileFromSelfDataOrganizer.Old_UploadId = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Only the two calculation engine sources carry Old_DbUploadDataId. For SelfDataOrganizer
        /// the get returns 0 and the set is silently dropped.
        /// </summary>
        public short CalculationCode
        {
            get
            {
                var result = (short) 0;
                // A stored Old_DbUploadDataId of 0 and a SelfDataOrganizer source both read as 0,
                // so a result of 0 does not by itself show which case occurred.
                switch (_dataFileType)
                {
                    case SourceDataFileTypeEnumeration.NewCalculationEngine:
                        result = NewDataFileFromCalculationEngine.Old_DbUploadDataId;
                        break;
                    case SourceDataFileTypeEnumeration.CalculationEngine:
                        result = DataFileFromCalculationEngine.Old_DbUploadDataId;
                        break;
                }

                return result;
            }
            set
            {
                // Example: setting 5 on a SelfDataOrganizer adapter changes nothing, and reading
                // CalculationCode back afterwards gives 0, not 5.
                switch (_dataFileType)
                {
                    case SourceDataFileTypeEnumeration.NewCalculationEngine:
                        NewDataFileFromCalculationEngine.Old_DbUploadDataId = value;
                        break;
                    case SourceDataFileTypeEnumeration.CalculationEngine:
                        DataFileFromCalculationEngine.Old_DbUploadDataId = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads and writes each source's Freeze flag. If the source type matches no case, the get
        /// returns false.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                var result = false;
                // Freeze is passed through as it is, not inverted: a file whose Freeze is true
                // reads IsEnabled as true, and setting IsEnabled to false stores false in Freeze.
                switch (_dataFileType)
                {
                    case SourceDataFileTypeEnumeration.NewCalculationEngine:
                        result = NewDataFileFromCalculationEngine.Freeze;
                        break;
                    case SourceDataFileTypeEnumeration.CalculationEngine:
                        result = DataFileFromCalculationEngine.Freeze;
                        break;
                    case SourceDataFileTypeEnumeration.SelfDataOrganizer:
                        result = DataFileFromSelfDataOrganizer.Freeze;
                        break;
                }

                return result;
            }
            set
            {
                switch (_dataFileType)
                {
                    case SourceDataFileTypeEnumeration.NewCalculationEngine:
                        NewDataFileFromCalculationEngine.Freeze = value;
                        break;
                    case SourceDataFileTypeEnumeration.CalculationEngine:
                        DataFileFromCalculationEngine.Freeze = value;
                        break;
                    case SourceDataFileTypeEnumeration.SelfDataOrganizer:
                        DataFileFromSelfDataOrganizer.Freeze = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Backed by TayinHokm and nullable. A SelfDataOrganizer file always reads null here, and
        /// assigning it there has no effect.
        /// </summary>
        public bool? IsCompleted
        {
            get
            {
                // TayinHokm on both engine types must be nullable, since the setter assigns a
                // bool? to it, so a null result can also come from an engine file whose TayinHokm
                // is null.
                bool? result = null;
                switch (_dataFileType)
                {
                    case SourceDataFileTypeEnumeration.NewCalculationEngine:
                        result = NewDataFileFromCalculationEngine.TayinHokm;
                        break;
                    case SourceDataFileTypeEnumeration.CalculationEngine:
                        result = DataFileFromCalculationEngine.TayinHokm;
                        break;
                }

                return result;
            }
            set
            {
                // Assigning null stores null in TayinHokm on the engine sources; no default value
                // is put in its place.
                switch (_dataFileType)
                {
                    case SourceDataFileTypeEnumeration.NewCalculationEngine:
                        NewDataFileFromCalculationEngine.TayinHokm = value;
                        break;
                    case SourceDataFileTypeEnumeration.CalculationEngine:
                        DataFileFromCalculationEngine.TayinHokm = value;
                        break;
                }
            }
        }
    }
}
