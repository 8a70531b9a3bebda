/*
 * Writes payroll rows into a dBase IV table through the ACE OLE DB provider and returns a
 * descriptor of the resulting file. A single static method turns each pay structure into a column
 * definition and creates the table in a per-branch folder under the application base directory. It
 * then inserts every data row with one parameter per column, converting text, hour and second
 * values on the way. Column i of the DataTable is paired with pay structure i, so both must be in
 * the same order.
 */
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewPayrollComponent : NewBaseComponent
    {
        /// <summary>
        /// Builds the table named pFileDsn and returns a NewPayrollFile whose FilePath is the
        /// absolute path of pFileName in the branch folder. The connection and command are disposed
        /// inside the using blocks before the descriptor is built.
        /// </summary>
        private static NewPayrollFile GeneratePayrollFile(DataTable pData, List<NewPayStructure> pPayStructures,
            string pFileName, string pFileDsn, NewDalnoroBranchConfig pBranch)
        {
            string aProjectFolderPath = AppDomain.CurrentDomain.BaseDirectory;
            string dbfPath = @"Payroll\Dbf\Branch{0}\";
            // The connection's Data Source is this folder rather than a file, because the dBase
            // driver treats the folder as the database and each table as a file in it. For
            // example, BranchID 7 gives a path ending in Payroll\Dbf\Branch7\.
            string dbFileName = aProjectFolderPath + String.Format(dbfPath, pBranch.BranchID);
            string dbCS = String.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=dBase IV", dbFileName);
            string aFileFullName = Path.Combine(dbFileName, pFileName);
            // The folder must exist before the connection opens on it. The returned DirectoryInfo
            // is not used.
            if (!Directory.Exists(dbFileName))
            {
                DirectoryInfo dbDir = Directory.CreateDirectory(dbFileName);
            }
            // Make sure the file doesn't exist. Or OleDb throws an exception.
            if (File.Exists(aFileFullName)) File.Delete(aFileFullName);

            List<String> fieldDeclaration = new List<string>();
            List<String> insertFieldString = new List<string>();
            List<String> insertValueString = new List<string>();

            // For every field type, each pay structure yields a bracketed column name and a
            // placeholder @P{i}. A column declaration is added only for the types listed in the
            // switch.
            for (int i = 0; i < pPayStructures.Count; i++)
            {
                NewPayStructure structure = pPayStructures[i];
                insertValueString.Add(String.Format("@P{0}", i));
                insertFieldString.Add(String.Format("[{0}]", structure.Title));
                switch (structure.FieldType)
                {
                    // All four integer variants share the Integer column type, and their values
                    // are passed unconverted by the default branch of the insert switch.
                    case PayrollFieldTypeEnumeration.Int:
                    case PayrollFieldTypeEnumeration.Int_Hours:
                    case PayrollFieldTypeEnumeration.Int_Comma:
                    case PayrollFieldTypeEnumeration.Int_Hour:
                        fieldDeclaration.Add(String.Format("[{0}] Integer", structure.Title));

                        break;
                    case PayrollFieldTypeEnumeration.Numeric:
                        fieldDeclaration.Add(String.Format("[{0}] Double", structure.Title));

                        break;
                    // A fixed width is enough here because the insert writes short strings such as
                    // hours and minutes.
                    case PayrollFieldTypeEnumeration.HourSecond_Colon:
                        fieldDeclaration.Add(String.Format("[{0}] char(10)", structure.Title));
                        break;
                    case PayrollFieldTypeEnumeration.Text:
                    case PayrollFieldTypeEnumeration.HourSecond_Comma:
                        fieldDeclaration.Add(String.Format("[{0}] char({1})", structure.Title, structure.FieldLength));
                        break;
                    // This is declared as text even though the insert writes whole hours, because
                    // that value is passed as a string.
                    case PayrollFieldTypeEnumeration.HourSecond_hour:
                        fieldDeclaration.Add(String.Format("[{0}] char({1})", structure.Title, structure.FieldLength));
                        break;
                }
            }

            string insertCommandStr = "INSERT INTO {0} ({1}) VALUES ({2}) ";
            insertCommandStr = String.Format(insertCommandStr, pFileDsn, String.Join(", ", insertFieldString),
                String.Join(", ", insertValueString));

            using (OleDbConnection oleConnection = new OleDbConnection(dbCS))
            {
                using (OleDbCommand oleCommand = oleConnection.CreateCommand())
                {
                    oleConnection.Open();
                    oleCommand.CommandText = String.Format("CREATE TABLE {0} ({1})", pFileDsn, String.Join(", ", fieldDeclaration));
                    oleCommand.ExecuteNonQuery();

                    oleCommand.CommandText = insertCommandStr;
                    List<OleDbParameter> parameters = new List<OleDbParameter>(pPayStructures.Count);
                    // The parameters are rebuilt for each row in column order, so the i-th
                    // parameter lines up with the i-th placeholder in the INSERT.
                    foreach (DataRow dr in pData.Rows)
                    {
                        parameters.Clear();
                        for (int i = 0; i < pPayStructures.Count; i++)
                        {
                            // Both a null cell and a DBNull cell become a DBNull parameter, so
                            // empty cells are written as NULL.
                            if (dr[i] != null)
                            {
                                if (dr[i] != System.DBNull.Value)
                                {
                                    var aPayStructure = pPayStructures[i];
                                    switch (aPayStructure.FieldType)
                                    {
                                        case PayrollFieldTypeEnumeration.Text:{
                                                // Text cells go through FormatPayCode together with
                                                // the branch code before they are written.
                                                parameters.Add(new OleDbParameter(String.Format("@P{0}", i), FormatPayCode(dr[i].ToString(), pBranch.BranchCode)));
                                            }break;
                                        case PayrollFieldTypeEnumeration.Numeric:{
                                            // Stored as a signed double, keeping any fraction.
                                            double aDoubleValue = Convert.ToDouble(dr[i]);
                                                parameters.Add(new OleDbParameter(String.Format("@P{0}", i), aDoubleValue));
                                            }break;
                                        case PayrollFieldTypeEnumeration.HourSecond_hour:{
                                            // Integer division truncates to whole hours, so 5400
                                            // seconds gives 1. The value is parsed from its string
                                            // form, so a cell such as "1.5" throws a
                                            // FormatException.
                                            int aIntValue = Convert.ToInt32(dr[i].ToString()) / 3600;
                                                parameters.Add(new OleDbParameter(String.Format("@P{0}", i), aIntValue.ToString()));
                                            }break;
                                     case PayrollFieldTypeEnumeration.HourSecond_Colon:{
                                            // Written as hours and minutes, e.g. 9000 gives 2:30.
                                            int aIntValue = Convert.ToInt32(dr[i].ToString());
                                                // Math.Abs keeps the minutes positive while the hour
                                                // part carries the sign. For example, -5400 gives
                                                // -1:30.
                                                parameters.Add(new OleDbParameter(String.Format("@P{0}", i), String.Format("{0}:{1:00}", aIntValue / 3600, Math.Abs(aIntValue % 3600) / 60)));
                                            }break;
                                       // The integer types and HourSecond_Comma reach this branch
                                       // and are handed to the provider as the raw cell value.
                                       default:{
                                        parameters.Add(new OleDbParameter(String.Format("@P{0}", i), dr[i]));
                                       }
                                       break;
                                    }
                                }
                                else
                                {
                                    parameters.Add(new OleDbParameter(String.Format("@P{0}", i), DBNull.Value));
                                }
                            }
                            else
                            {
                                parameters.Add(new OleDbParameter(String.Format("@P{0}", i), DBNull.Value));
                            }
                        }
                        // The same command is reused for every row, so the previous row's
                        // parameters are cleared before the new set is attached. The affected-row
                        // count is not checked.
                        oleCommand.Parameters.Clear();
                        oleCommand.Parameters.AddRange(parameters.ToArray());
                        int cnt = oleCommand.ExecuteNonQuery();
                    }
                }
            }
            // FileType is set to InsertVacationData whatever pay structures were used.
            NewPayrollFile payrollFile = new NewPayrollFile();
            payrollFile.FileType = PayFormatEnumeration.InsertVacationData;
            payrollFile.FilePath = Path.GetFullPath(aFileFullName);
            payrollFile.FileName = pFileName;
            return payrollFile;
        }
    }
}
