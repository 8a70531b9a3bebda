/*
 * Reports the number of records that were inserted, already existed or were invalid, with an
 * optional start and end date.
 */
using System;

namespace Dalnoro.Business.Dalnoro.Dto
{
   public class FileDataResult
    {


       /// <summary>
       /// The constructor is empty, so all three counts start at zero and both dates start at null.
       /// </summary>
       public FileDataResult()
       {

       }
       public int CountOfInsertedRecord { get; set; }
       public int CountOfExistingRecord { get; set; }
       public int CountOfInvalidRecords { get; set; }
       public DateTime? StartDate { get; set; }
       public DateTime? EndDate { get; set; }

    }
}
