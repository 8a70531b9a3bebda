/*
 * Gathers optional criteria for selecting employee template records, where every property is a
 * list of candidate values. Id, EmpNo and CheckSum take int values and the other four take short.
 * Each setter stores the list reference it is given, and all lists are null until assigned.
 */
using System.Collections.Generic;

namespace SelleZo.Data.Classes.Filters
{
    public class NewEmployeeTemplateFilter
    {
        private List<int> _id;
        private List<int> _empNo;
        private List<short> _enrollType;
        private List<short> _templateIndex;
        private List<short> _producerNo;
        private List<short> _enrollStandard;
        /// <summary>
        /// CheckSum is only a list of values supplied by the caller; the class holds no template
        /// data and computes nothing from it.
        /// </summary>
        private List<int> _checkSum;

        public List<int> Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public List<int> EmpNo
        {
            get { return _empNo; }
            set { _empNo = value; }
        }

        public List<short> EnrollType
        {
            get { return _enrollType; }
            set { _enrollType = value; }
        }

        public List<short> TemplateIndex
        {
            get { return _templateIndex; }
            set { _templateIndex = value; }
        }

        public List<short> ProducerNo
        {
            get { return _producerNo; }
            set { _producerNo = value; }
        }

        public List<short> EnrollStandard
        {
            get { return _enrollStandard; }
            set { _enrollStandard = value; }
        }

        public List<int> CheckSum
        {
            get { return _checkSum; }
            set { _checkSum = value; }
        }
    }
}
