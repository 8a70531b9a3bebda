/*
 * Entity Framework record with a status, a double date and a short time, a double EMP_NO, a modify
 * flag, a clock number and raw image bytes.
 */
namespace Dalnoro.Data{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Infrastructure;  public   class Monitoring : EntityBaseType
    {

        public short STATUS { get; set; }


        public double DATE_ { get; set; }


        public short TIME_ { get; set; }


        public double EMP_NO { get; set; }


        public bool MODIFY { get; set; }


        public short Clock_No { get; set; }


        /// <summary>
        /// The image is stored as a byte array in the same row.
        /// </summary>
        public byte[] Img { get; set; }
    }
}
