/*
 * Holds one opinion record, with an employee number, a service id, points, a register date, a
 * description and the linked survey.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class ServOpinion
    {
        public int Id { get; set; }
        public long Emp_No { get; set; }
        public int ServId { get; set; }
        public int Points { get; set; }
        public DateTime RegisterDate { get; set; }
        public string Description { get; set; }
        public SurveyServ Survey { get; set; }
    }
}
