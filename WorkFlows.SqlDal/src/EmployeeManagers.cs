/*
 * Manages which employees a manager is linked to for an operation through stored procedures. It
 * also lists employees from the WF_GetEmployee_VI view as EmployeeRow objects, either all at once
 * or one page at a time. Both list methods read rows through a SqlDataReader that the using block
 * disposes after the loop.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace WorkFlows.SqlDal
{
    public class EmployeeManagers : BaseDAL
    {
        public EmployeeManagers(WorkFlowsDatabase owner) : base(owner)
        {
        }
        public DataTable GetData()
        {
            return ExecuteDataTable("WF_EmployeeManagersGetData", null);
        }

        /// <summary>
        /// The manager number travels as a double in every procedure call of this class, alongside
        /// the operation id.
        /// </summary>
        public DataTable GetDataByManager(double managerEmpNo, int OperationID)
        {
            return ExecuteDataTable("WF_EmployeeManagersGetDataByManager",new object[]{managerEmpNo, OperationID});
        }


        public int Insert(double managerEmpNo, int OperationID, int empNo)
        {
            return ExecuteNonQuery("WF_EmployeeManagersInsert",new object[]{managerEmpNo, OperationID, empNo});
        }
        public int Delete(double managerEmpNo, int OperationID, int empNo)
        {
            return ExecuteNonQuery("WF_EmployeeManagersDelete",new object[]{managerEmpNo, OperationID, empNo});
        }

        public int DeleteAll(double managerEmpNo, int OperationID)
        {
            return ExecuteNonQuery("WF_EmployeeManagersDeleteAll",new object[]{managerEmpNo, OperationID});
        }

        public int InsertAll(double managerEmpNo, int OperationID)
        {
            return ExecuteNonQuery("WF_EmployeeManagersInsertAll",new object[]{managerEmpNo, OperationID});
        }


        public DataTable GetPerson(double managerEmpNo, int cardNo)
        {
            return ExecuteDataTable("WF_EmployeeGetPerson", new object[] {managerEmpNo, cardNo});
        }  

        public List<Model.EmployeeRow> GetEmployee()
        {
            List<Model.EmployeeRow> s=new List<Model.EmployeeRow>();
            // LTRIM is needed because STR right-aligns the number in a ten-character field;
            // without it, EmpName would start with spaces.
            using (SqlDataReader dr = ExecuteReader(CommandType.Text, "SELECT *,ltrim(Str(wgev.EMP_NO))+' '+ wgev.FullName EmpName  FROM WF_GetEmployee_VI wgev"))
                while (dr.HasRows && dr.Read())
                    s.Add(new Model.EmployeeRow(dr));
            return s;
        }

        public List<Model.EmployeeRow> GetEmployee(int pageSize, double skip)
        {
            // ROW_NUMBER numbers the view rows by EMP_NO, and the outer query keeps at most
            // pageSize rows numbered above skip. For pageSize 20 and skip 40, that means 20 rows
            // numbered above 40, with no outer ORDER BY fixing which ones. Here STR is not
            // trimmed, so EmpName keeps its leading spaces.
            var sqlcommand = "SELECT TOP " + pageSize.ToString() + " * \n" +
                             "FROM   ( \n" +
                             "           SELECT ROW_NUMBER() OVER(ORDER BY wgev.EMP_NO) rn, \n" +
                             "                  *, \n" +
                             "                  STR(wgev.EMP_NO) + ' ' + wgev.FullName EmpName \n" +
                             "           FROM   WF_GetEmployee_VI wgev \n" +
                             "       )dt \n" +
                             "WHERE  dt.rn > " + skip.ToString() + "";
            List<Model.EmployeeRow> s = new List<Model.EmployeeRow>();
            using (SqlDataReader dr = ExecuteReader(CommandType.Text, sqlcommand))
                while (dr.HasRows && dr.Read())
                    s.Add(new Model.EmployeeRow(dr));
            return s;
        }
    }
}
