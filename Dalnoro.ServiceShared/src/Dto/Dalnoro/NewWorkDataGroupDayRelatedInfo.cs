/*
 * Carries six integer day values on top of the members inherited from NewGroup. They form two
 * triples: Mazad_TimeRInDay, H_S_TimeInDay and H_E_TimeInDay, and the same three names with
 * StandardTime added. Each property reads and writes its own backing field with no check and no
 * link to any other field. All six start at zero until the caller sets them.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewWorkDataGroupDayRelatedInfo : NewGroup
    {
        int _mazad_TimeRInDay;
        public int Mazad_TimeRInDay
        {
            get { return _mazad_TimeRInDay; }
            set { _mazad_TimeRInDay = value; }
        }

        int _h_S_TimeInDay;
        public int H_S_TimeInDay
        {
            get { return _h_S_TimeInDay; }
            set { _h_S_TimeInDay = value; }
        }

        int _h_E_TimeInDay;
        public int H_E_TimeInDay
        {
            get { return _h_E_TimeInDay; }
            set { _h_E_TimeInDay = value; }
        }

        int _mazad_TimeRStandardTimeInDay;
        public int Mazad_TimeRStandardTimeInDay
        {
            get { return _mazad_TimeRStandardTimeInDay; }
            set { _mazad_TimeRStandardTimeInDay = value; }
        }

        int _h_S_TimeStandardTimeInDay;
        public int H_S_TimeStandardTimeInDay
        {
            get { return _h_S_TimeStandardTimeInDay; }
            set { _h_S_TimeStandardTimeInDay = value; }
        }

        int _h_E_TimeStandardTimeInDay;
        public int H_E_TimeStandardTimeInDay
        {
            get { return _h_E_TimeStandardTimeInDay; }
            set { _h_E_TimeStandardTimeInDay = value; }
        }

        public NewWorkDataGroupDayRelatedInfo()
        {

        }
    }
}
