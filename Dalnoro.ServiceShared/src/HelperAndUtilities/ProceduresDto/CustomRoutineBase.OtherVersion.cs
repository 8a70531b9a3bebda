using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    // Members written against another version of the code: they fill a ScriptDataFile with day-file
    // fields (IsCardex, MissionDuty, DayIndex, Program, a bool Status) that this version's
    // ScriptDataFile (a punch: Time, Duration, short Status) and CalculationDataFileInfo do not
    // carry; nothing calls them. Kept out of the build (see README).
    public partial class CustomRoutineBase
    {
        /// <summary>
        /// Never returns null: a null record yields an all-zero ScriptDataFile with Status false,
        /// so scripts can read fields without a null check.
        /// </summary>
        protected ScriptDataFile ConvertToScriptDataFile(CalculationDataFileInfo dataFile)
        {
            if (dataFile != null)
            {
                ScriptDataFile outputDataFile = new ScriptDataFile();
                outputDataFile.IsCardex = dataFile.IsCardex;
                outputDataFile.MissionDuty = dataFile.MissionDuty;
                // DayIndex is narrowed to short; the cast is unchecked, so a value beyond the
                // short range would wrap.
                outputDataFile.DayIndex = (short)dataFile.DayIndex;
                outputDataFile.Program = dataFile.Program;
                outputDataFile.Date = dataFile.Date;
                outputDataFile.Status = dataFile.Status;
                return outputDataFile;
            }

            ScriptDataFile nullInputDataFileOutput = new ScriptDataFile();
            nullInputDataFileOutput.IsCardex = 0;
            nullInputDataFileOutput.MissionDuty = 0;
            nullInputDataFileOutput.DayIndex = 0;
            nullInputDataFileOutput.Program = 0;
            nullInputDataFileOutput.Status = false;
            nullInputDataFileOutput.Date = 0;
            return nullInputDataFileOutput;
        }

        /// <summary>
        /// Same mapping as the CalculationDataFileInfo overload; keep the two in step when fields
        /// are added.
        /// </summary>
        protected ScriptDataFile ConvertToScriptDataFile(NewCalculationDataFileInfo dataFile)
        {
            if (dataFile != null)
            {
                ScriptDataFile outputDataFile = new ScriptDataFile();
                outputDataFile.IsCardex = dataFile.IsCardex;
                outputDataFile.MissionDuty = dataFile.MissionDuty;
                outputDataFile.DayIndex = (short)dataFile.DayIndex;
                outputDataFile.Program = dataFile.Program;
                outputDataFile.Date = dataFile.Date;
                outputDataFile.Status = dataFile.Status;
                return outputDataFile;
            }

            ScriptDataFile nullInputDataFileOutput = new ScriptDataFile();
            nullInputDataFileOutput.IsCardex = 0;
            nullInputDataFileOutput.MissionDuty = 0;
            nullInputDataFileOutput.DayIndex = 0;
            nullInputDataFileOutput.Program = 0;
            nullInputDataFileOutput.Status = false;
            nullInputDataFileOutput.Date = 0;
            return nullInputDataFileOutput;
        }

    }
}
