/*
 * Hands visit card updates to WFService.VisitCardDeliver and finds free cards by querying the
 * VisitCards table directly.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Data;


namespace WorkFlows.SqlDal.Self
{
    public class VisitCards : BaseDAL
    {
        public VisitCards(WorkFlowsDatabase owner) : base(owner) { }
        public int Update(DtoVisitCard dto)
        {
            WFService.VisitCardDeliver(dto);
            // Returns 1 whenever VisitCardDeliver returns without throwing.
            return 1;
        }
        public int GetFirstFreeCard()
        {
            // A card counts as free when its NofFish is null or 0, or when its VisitDate falls
            // before today's date. Only one such card number is returned.
            string query = @"SELECT TOP 1 vc.Visit_Card_No FROM VisitCards AS vc WHERE(ISNULL(vc.[NofFish], 0) = 0 OR CAST(vc.[VisitDate] AS DATE) < CAST(GETDATE() AS DATE))";

            return ExecuteScalar(CommandType.Text, query).CastInt();
        }
    }
}
