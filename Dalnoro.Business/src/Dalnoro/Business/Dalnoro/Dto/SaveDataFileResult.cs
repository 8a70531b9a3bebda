/*
 * Sorts DataFile records into four outcome lists, InsertedDataFile, UpdatedDataFile, InvalidRecord
 * and NotUpdatedDueToSetting, so a caller can report what happened to each record. Nothing here
 * stops a record from being added to more than one list.
 */
using System.Collections.Generic;
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class SaveDataFileResult
    {
        public SaveDataFileResult()
        {
            // All four lists are created up front, so an empty result has four empty lists rather
            // than nulls; any setter can still replace a list, even with null.
            _insertedDataFile=new List<DataFile>();
            _updatedDataFile=new List<DataFile>();
            _invalidRecord=new List<DataFile>();
            _notUpdatedDueToSetting = new List<DataFile>();
        }
        private List<DataFile> _insertedDataFile;

        public List<DataFile> InsertedDataFile
        {
            get { return _insertedDataFile; }
            set { _insertedDataFile = value; }
        }

        private List<DataFile> _updatedDataFile;

        public List<DataFile> UpdatedDataFile
        {
            get { return _updatedDataFile; }
            set { _updatedDataFile = value; }
        }
        
        private List<DataFile> _invalidRecord;

        public List<DataFile> InvalidRecord
        {
            get { return _invalidRecord; }
            set { _invalidRecord = value; }
        }

        private List<DataFile> _notUpdatedDueToSetting;

        public List<DataFile> NotUpdatedDueToSetting
        {
            get { return _notUpdatedDueToSetting; }
            set { _notUpdatedDueToSetting = value; }
        }
    }
}
