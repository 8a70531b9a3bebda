/*
 * Writes a list of PartTime records into a dBase IV table stored under a per-branch Payroll\Dbf
 * folder, and returns a PayrollFile that points to the result. It creates the folder if needed and
 * deletes any file already at the target path. It then opens an ACE OLE DB connection on that
 * folder, creates a table whose columns come from GetMappedProperties, and inserts one row per
 * record. The column list, the placeholders and the parameter values all follow the same property
 * array, so their order always matches.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Data;
using LinqKit;
using System.Data;
using Dalnoro.SharedConcepts;
using Newtonsoft.Json;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class PayrollComponent : BaseComponent
    {
        private static PayrollFile
                CreatePayrollDbfFile(List<PartTime> TList, string FileName,
                   string TableName, BranchConfig branchConfig)
        {
            var RootPath = XUtility.GetRootPath(AppDomain.CurrentDomain);
            var targetFilePathfmt = @"Payroll\Dbf\Branch{0}\";
            // targetFilePath ends in a backslash, so filePath can be built by plain concatenation.
            // For example, branch code 7 gives RootPath\Payroll\Dbf\Branch7\ followed by FileName.
            var targetFilePath = Path.Combine(RootPath,
                string.Format(targetFilePathfmt, branchConfig.BranchCode));


            var filePath = targetFilePath + FileName;

            if (SimplexCore.Logger.IsInfoEnabled)
            {
                SimplexCore.Logger.Info("CreateAndWriteToDbfFilePartTime params FileName: " + FileName +
                                        "\n FilePath: " + filePath +
                                        " TableName: " + TableName);
            }

            //if not exists create the folder that hold Db* files per each (Dalnoro) branch 
            if (!Directory.Exists(targetFilePath))
            {
                var di = Directory.CreateDirectory(targetFilePath);
            }

            //Delete File if exists
            if (File.Exists(filePath))
            {
                // Clears any file left at this path before the table is created anew.
                File.Delete(filePath);
            }

            var fieldsName = new List<String>();
            var valuesName = new List<String>();
            var datatypeDescription = new List<String>();

            var ps = GetMappedProperties();
            // Index i links the column name, its @P{i} placeholder and its type. Every column is
            // declared Integer.
            for (var i = 0; i < ps.Length; i++)
            {
                fieldsName.Add("[" + ps[i].Name + "]");
                valuesName.Add("@P" + i);
                datatypeDescription.Add("[" + ps[i].Name + "]" + " Integer");
            }

            var queryStr = string.Format("INSERT INTO {0} ({1}) VALUES ({2}) ",
                TableName,
                string.Join(", ", fieldsName),
                string.Join(", ", valuesName));

            if (SimplexCore.Logger.IsInfoEnabled)
            {
                SimplexCore.Logger.Info("Insert Command " + queryStr);
            }

            // Data Source is the folder, not a file, because the dBase provider treats each table
            // as a file inside that directory.
            var connectionStr = string.Format(
                "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=dBase IV",
                targetFilePath);

            using (var connection = new OleDbConnection(connectionStr))
            using (var cmd = connection.CreateCommand())
            {
                connection.Open();
                //create DBF file - empty if not exist
                cmd.CommandText = String.Format("CREATE TABLE {0} ({1})", TableName,
                    string.Join(", ", datatypeDescription));
                cmd.ExecuteNonQuery();

                //Set h insert command text
                cmd.CommandText = queryStr;

                //initialize array of required params capacity
                var tParams = new List<OleDbParameter>(ps.Length);

                //Write to DBF a set of Records(each record represent as a row)
                for (var rIndex = 0; rIndex < TList.Count; rIndex++)
                {
                    // The parameters are rebuilt for each row. OLE DB binds them by position, so
                    // they must be added in the same order as fieldsName.
                    tParams.Clear();
                    for (var i = 0; i < ps.Length; i++)
                    {
                        // The reflected value of property i from the current record becomes the
                        // value for placeholder @P{i}.
                        tParams.Add(new OleDbParameter("@P" + i,
                            // ReSharper disable once AssignNullToNotNullAttribute
                            ps[i].GetValue(TList[rIndex], null)));
                    }
                    // Clears the previous row's parameters so they do not pile up on the reused
                    // command.
                    cmd.Parameters.Clear();
                    // ReSharper disable once CoVariantArrayConversion
                    cmd.Parameters.AddRange(tParams.ToArray());
                    var rv = cmd.ExecuteNonQuery();
                }
            }
            var payroll = new PayrollFile();

            payroll.PayFormat = DalnoroDefinitions.PayFormatEnumeration.Branch;
            // The full path is resolved after the connection closes, and is returned along with
            // the name that the caller supplied.
            payroll.FilePath = Path.GetFullPath(filePath);
            payroll.FileName = FileName;
            return payroll;
        }
     
}
}
