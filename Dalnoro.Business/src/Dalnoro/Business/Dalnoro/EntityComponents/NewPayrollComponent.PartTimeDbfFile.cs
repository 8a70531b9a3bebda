/*
 * Writes part-time payroll records into a dBase IV table in a per-branch folder under the
 * application base directory, using the ACE OLE DB provider. Each call clears any earlier file at
 * the target path, makes one Integer column per property returned by FindRequiredProperties,
 * creates the table, then inserts one parameterized row per record. It returns a descriptor
 * pointing at the written file.
 */
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data.OleDb;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewPayrollComponent : NewBaseComponent
    {
        private static NewPayrollFile CreatePayrollDbfFile(List<NewPartTime> dt, string fileName, string tableName, NewDalnoroBranchConfig Branch)
        {
            // Each branch gets its own folder: branch code 5 gives "...\Payroll\Dbf\Branch5\", and
            // that folder is the connection's data source.
            string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Payroll\\Dbf\\Branch{0}\\".FormatWith(Branch.BranchCode));
            string BdfConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=dBase IV".FormatWith(FilePath);

            var FullPath = FilePath + fileName;

            #region Log
            if (Logging.LogIsEnabled())
            {
                Logging.WriteLogLine("CreateAndWriteToDbfFilePartTime params " +
                                     "FileName: " + fileName +
                                     " \n FielPath: " + FullPath +
                    " TableName: " + tableName);
            }
            #endregion

            #region CreateDir
            //if dir not Exist create 
            if (!Directory.Exists(FilePath))
            {
                var BdfFilePath = Directory.CreateDirectory(FilePath);
            }
            #endregion

            #region delete if file Exist  
            // Removes earlier output at the same path so each call starts from a fresh file rather
            // than appending to old data.
            if (File.Exists(FullPath))
            {
                File.Delete(FullPath);
            }
            #endregion
            // Brackets quote the name, and closing brackets are stripped so the name cannot end
            // the quote early: "Pay]x" becomes "[Payx]", and null becomes "[]".
            var safeTableName = "[" + (tableName ?? string.Empty).Replace("]", string.Empty) + "]";
            var liInc = FindRequiredProperties();
            var pColumn = new List<string>();
            var colStatementCreate = new List<string>();
            var ParameterInsert = new List<string>();
            // Column i and placeholder @Pi share an index, so three properties give "@P0, @P1,
            // @P2" aligned with the column list.
            for (var i = 0; i < liInc.Length; i++)
            {
                pColumn.Add("[" + liInc[i].Name + "]");
                ParameterInsert.Add("@P" + i);
                colStatementCreate.Add("[" + liInc[i].Name + "] Integer");
            }
            var InsertCommand = "INSERT INTO {0} ({1}) VALUES ({2}) ".FormatWith(safeTableName,
                                                           pColumn.Join(", "), ParameterInsert.Join(", "));
            #region Log
            if (Logging.LogIsEnabled())
            {
                Logging.WriteLogLine("Insert Command " + InsertCommand);
            }
            #endregion

            using (var bdfConn = new OleDbConnection(BdfConnectionString))
            {
                using (var commDDL = bdfConn.CreateCommand())
                {
                    bdfConn.Open();
                    commDDL.CommandText = "CREATE TABLE {0} ({1})".FormatWith(safeTableName, colStatementCreate.Join(", "));
                    var count = commDDL.ExecuteNonQuery();


                    commDDL.CommandText = InsertCommand;


                    var parameters = new List<OleDbParameter>(liInc.Length);
                    // OLE DB binds parameters by position, so values are added in the same
                    // property order as the columns; an empty list leaves an empty table.
                    for (int i = 0; i < dt.Count; i++)
                    {
                        parameters.Clear();
                        for (int j = 0; j < liInc.Length; j++)
                        {
                            parameters.Add(new OleDbParameter("@P" + j, liInc[j].GetValue(dt[i])));
                        }
                        // Clears the previous row's parameters so each insert carries exactly one
                        // value per column.
                        commDDL.Parameters.Clear();
                        commDDL.Parameters.AddRange(parameters.ToArray());
                        count = commDDL.ExecuteNonQuery();
                    }
                }
            }




            var file = new NewPayrollFile();
            file.FormatPay = PayFormatEnumeration.Dbf;
            file.FileName = FullPath.ToString();
            file.TableName = fileName;

            return file;
        }
    }
}
