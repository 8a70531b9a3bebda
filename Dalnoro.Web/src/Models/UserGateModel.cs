/*
 * Serializable pairing of a user Guid with a gate id, an access type and the gate's model.
 */
namespace Dalnoro.Web.Models
{
    [System.Serializable]
    public class UserGateModel
    {
        public int Id { get; set; }
        public System.Guid UserId { get; set; }
        public int GateId { get; set; }
        public long AccessType { get; set; }

        public GateModel Gate { get; set; }
    }
}
