/*
 * Plain data carrier with settable properties for one record that joins an employee and personnel
 * number with a gate, a section, a card title, an integer date and time pair, and a short status.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    public class DataFileExtendedInfo
    {
        public long Id { set; get; }

        public int Emp_No { set; get; }

        public long Pers_No { set; get; }

        public string NameFamily { set; get; }

        public string FamilyName { set; get; }

        public int GateId { set; get; }

        public string GateTitle { set; get; }

        public int Sec_No { set; get; }

        public string SectionTitle { set; get; }

        public int Date { set; get; }

        public int Time { set; get; }

        public short Status { set; get; }


        public string CardTitle { set; get; }


    }
}
