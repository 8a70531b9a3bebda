using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Data.Repositories
{
    public abstract class DalnoroEmployeeBaseRepository
    {

        #region Fields

        protected readonly IConnectionFactory _connectionFactory;

        #endregion /Fields



        #region Columns

        internal const string ColumnEmpNo = "Emp_No";
        internal const string ColumnPersNo = "Pers_No";
        internal const string ColumnName = "Name";
        internal const string ColumnFamily = "Family";
        internal const string ColumnNationalId = "NationalId";
        internal const string ColumnMobileNumber = "MobileNumber";
        internal const string ColumnEmail = "Email";
        internal const string ColumnAddress = "Address";
        internal const string ColumnTel = "Tel";
        internal const string ColumnEmpDate = "Emp_Date";
        internal const string ColumnEndDate = "End_Date";
        internal const string ColumnBirthDate = "Birth_Date";
        internal const string ColumnPosNo = "Pos_No";
        internal const string ColumnSecNo = "Sec_No";
        internal const string ColumnGradeNo = "Grade_No";
        internal const string ColumnEmpType = "Emp_Type";
        internal const string ColumnGender = "Gender";
        internal const string ColumnIsCut = "IsCut";
        internal const string ColumnCutReason = "Cut_Reason";
        internal const string ColumnHasBreakfast = "HasBreakfast";
        internal const string ColumnHasLunch = "HasLunch";
        internal const string ColumnHasDinner = "HasDinner";
        internal const string ColumnDelayTime = "DelayTime";
        internal const string ColumnHurryTime = "HurryTime";
        internal const string ColumnFloatingType = "FloatingType";
        internal const string ColumnMJobran = "MJobran";
        internal const string ColumnRJobran = "RJobran";
        internal const string ColumnDelayFloatingTime = "DelayFloatingTime";
        internal const string ColumnHurryFloatingTime = "HurryFloatingTime";
        internal const string ColumnExitFloatingTime = "ExitFloatingTime";
        internal const string ColumnMaxFloatingTime = "MaxFloatingTime";
        internal const string ColumnMaxFloatingCount = "MaxFloatingCount";
        internal const string ColumnFloatingToMor = "FloatingToMor";
        internal const string ColumnMaxDayOver = "MaxDayOver";
        internal const string ColumnMaxHolidOver = "MaxHolidOver";
        internal const string ColumnMinPrevOver = "MinPrevOver";
        internal const string ColumnMinBainOver = "MinBainOver";
        internal const string ColumnMinAfterOver = "MinAfterOver";
        internal const string ColumnMinHolidOver = "MinHolidOver";
        internal const string ColumnPrevBNOver = "Prev_BNOver";
        internal const string ColumnAfterBNOver = "After_BNOver";
        internal const string ColumnBainBNOver = "Bain_BNOver";
        internal const string ColumnHolidayBNOver = "Holiday_BNOver";
        internal const string ColumnMinShab = "Min_Shab";
        internal const string ColumnEzType = "Ez_Type";
        internal const string ColumnMazadTime = "Mazad_Time";
        internal const string ColumnMazadTimeR = "Mazad_TimeR";
        internal const string ColumnMazadTimeRz = "Mazad_TimeRz";
        internal const string ColumnInformWay = "InformWay";
        internal const string ColumnInformGh = "InformGh";
        internal const string ColumnInformMorMam = "InformMorMam";
        internal const string ColumnInformIO = "InformIO";
        internal const string ColumnIsKarmand = "Is_Karmand";
        internal const string ColumnSysActive = "Sys_Active";
        internal const string ColumnEstehSaveMain = "Esteh_Save_Main";
        internal const string ColumnEstehSave = "Esteh_Save";
        internal const string ColumnIsJanbaz = "Is_Janbaz";
        internal const string ColumnJanbazTim = "Janbaz_Tim";
        internal const string ColumnJanbazETime = "Janbaz_E_T";
        internal const string ColumnGrpNo = "Grp_No";
        internal const string ColumnSabetEz = "Sabet_Ez";
        internal const string ColumnPeldaviaPrsnt = "Peldavia_Prsnt";
        internal const string ColumnFixKar = "Fix_Kar";
        internal const string ColumnIsUniq = "Is_Uniq";
        internal const string ColumnKarkerd3 = "Karkerd3";
        internal const string ColumnGrp1No = "Grp1_No";
        internal const string ColumnGrp2No = "Grp2_No";
        internal const string ColumnGrp3No = "Grp3_No";
        internal const string ColumnGrp4No = "Grp4_No";
        internal const string ColumnGrp5No = "Grp5_No";
        internal const string ColumnAlmosanna = "Almosanna";
        internal const string ColumnBarcode = "Barcode";
        internal const string ColumnKasrEsthType = "Kasr_EsthType";
        internal const string ColumnKasrEsth = "Kasr_Esth";
        internal const string ColumnHolidayKasrEsth = "Holiday_KasrEsth";
        internal const string ColumnHolidayKasrBh = "Holiday_KasrBh";
        internal const string ColumnServiceNumber = "ServiceNumber";
        internal const string ColumnMonthOfKhedmat = "MonthOfKhedmat";
        internal const string ColumnHardWorkPercent = "HardWorkPercent";
        internal const string ColumnHospitalProductivityId = "HospitalProductivityId";
        internal const string ColumnIsNaft = "IsNaft";
        internal const string ColumnNaftKasrKh = "NaftKasrKh";
        internal const string ColumnNaftIncKh = "NaftIncKh";
        internal const string ColumnNaftKhPlace = "NaftKhPlace";
        internal const string ColumnMaxHardWorkMors = "MaxHardWorkMors";
        internal const string ColumnUserDevicePassword = "UserDevicePassword";
        internal const string ColumnUserDevicePrivilage = "UserDevicePrivilage";
        internal const string ColumnUserDeviceEnabled = "UserDeviceEnabled";
        internal const string ColumnUserDeviceAuth = "UserDeviceAuth";
        internal const string ColumnUserDeviceCardId = "UserDeviceCardId";
        internal const string ColumnEjbariMor = "Ejbari_Mor";
        internal const string ColumnMilkFeedingTime = "MilkFeedingTime";
        internal const string ColumnMilkFeedingStartDate = "MilkFeedingStartDate";
        internal const string ColumnMilkFeedingEndDate = "MilkFeedingEndDate";
        internal const string ColumnWFSpecialKartabl = "WF_SpecialKartabl";
        internal const string ColumnFloatingState = "FloatingState";
        internal const string ColumnDalnoroPayroll = "DalnoroPayroll";
        internal const string ColumnMilkTimeEz = "MilkTimeEz";
        internal const string ColumnUnusualTurnShiftTime = "UnusualTurnShiftTime";

        // Extra Columns
        internal const string ColumnSectionTitle = "SectionTitle";
        internal const string ColumnEmpTypeTitle = "EmpTypeTitle";
        internal const string ColumnGradeTitle = "GradeTitle";
        internal const string ColumnGroupTitle = "GroupTitle";
        internal const string ColumnPositionTitle = "PositionTitle";
        internal const string ColumnSpecialGroup1Value = "SpecialGroup1Value";
        internal const string ColumnSpecialGroup2Value = "SpecialGroup2Value";
        internal const string ColumnSpecialGroup3Value = "SpecialGroup3Value";
        internal const string ColumnSpecialGroup4Value = "SpecialGroup4Value";
        internal const string ColumnSpecialGroup5Value = "SpecialGroup5Value";
        internal const string ColumnNameFamily = "NameFamily";
        internal const string ColumnFamilyName = "FamilyName";
        internal const string ColumnBranchCode = "BranchCode";

        #endregion /Columns



        #region Aliased Columns

        internal const string ColumnEmpNoAliased = "[Emp_No] AS Emp_No";
        internal const string ColumnPersNoAliased = "[Pers_No] AS Pers_No";
        internal const string ColumnNameAliased = "[Name] AS Name";
        internal const string ColumnFamilyAliased = "[Family] AS Family";
        internal const string ColumnNationalIdAliased = "[NationalId] AS NationalId";
        internal const string ColumnMobileNumberAliased = "[MobileNumber] AS MobileNumber";
        internal const string ColumnEmailAliased = "[Email] AS Email";
        internal const string ColumnAddressAliased = "[Address] AS Address";
        internal const string ColumnTelAliased = "[Tel] AS Tel";
        internal const string ColumnEmpDateAliased = "[Emp_Date] AS Emp_Date";
        internal const string ColumnEndDateAliased = "[End_Date] AS End_Date";
        internal const string ColumnBirthDateAliased = "[Birth_Date] AS Birth_Date";
        internal const string ColumnPosNoAliased = "[Pos_No] AS Pos_No";
        internal const string ColumnSecNoAliased = "[Sec_No] AS Sec_No";
        internal const string ColumnGradeNoAliased = "[Grade_No] AS Grade_No";
        internal const string ColumnEmpTypeAliased = "[Emp_Type] AS Emp_Type";
        internal const string ColumnGenderAliased = "[Gender] AS Gender";
        internal const string ColumnIsCutAliased = "[IsCut] AS IsCut";
        internal const string ColumnCutReasonAliased = "[Cut_Reason] AS Cut_Reason";
        internal const string ColumnHasBreakfastAliased = "[HasBreakfast] AS HasBreakfast";
        internal const string ColumnHasLunchAliased = "[HasLunch] AS HasLunch";
        internal const string ColumnHasDinnerAliased = "[HasDinner] AS HasDinner";
        internal const string ColumnDelayTimeAliased = "[DelayTime] AS DelayTime";
        internal const string ColumnHurryTimeAliased = "[HurryTime] AS HurryTime";
        internal const string ColumnFloatingTypeAliased = "[FloatingType] AS FloatingType";
        internal const string ColumnMJobranAliased = "[MJobran] AS MJobran";
        internal const string ColumnRJobranAliased = "[RJobran] AS RJobran";
        internal const string ColumnDelayFloatingTimeAliased = "[DelayFloatingTime] AS DelayFloatingTime";
        internal const string ColumnHurryFloatingTimeAliased = "[HurryFloatingTime] AS HurryFloatingTime";
        internal const string ColumnExitFloatingTimeAliased = "[ExitFloatingTime] AS ExitFloatingTime";
        internal const string ColumnMaxFloatingTimeAliased = "[MaxFloatingTime] AS MaxFloatingTime";
        internal const string ColumnMaxFloatingCountAliased = "[MaxFloatingCount] AS MaxFloatingCount";
        internal const string ColumnFloatingToMorAliased = "[FloatingToMor] AS FloatingToMor";
        internal const string ColumnMaxDayOverAliased = "[MaxDayOver] AS MaxDayOver";
        internal const string ColumnMaxHolidOverAliased = "[MaxHolidOver] AS MaxHolidOver";
        internal const string ColumnMinPrevOverAliased = "[MinPrevOver] AS MinPrevOver";
        internal const string ColumnMinBainOverAliased = "[MinBainOver] AS MinBainOver";
        internal const string ColumnMinAfterOverAliased = "[MinAfterOver] AS MinAfterOver";
        internal const string ColumnMinHolidOverAliased = "[MinHolidOver] AS MinHolidOver";
        internal const string ColumnPrevBNOverAliased = "[Prev_BNOver] AS Prev_BNOver";
        internal const string ColumnAfterBNOverAliased = "[After_BNOver] AS After_BNOver";
        internal const string ColumnBainBNOverAliased = "[Bain_BNOver] AS Bain_BNOver";
        internal const string ColumnHolidayBNOverAliased = "[Holiday_BNOver] AS Holiday_BNOver";
        internal const string ColumnMinShabAliased = "[Min_Shab] AS Min_Shab";
        internal const string ColumnEzTypeAliased = "[Ez_Type] AS Ez_Type";
        internal const string ColumnMazadTimeAliased = "[Mazad_Time] AS Mazad_Time";
        internal const string ColumnMazadTimeRAliased = "[Mazad_TimeR] AS Mazad_TimeR";
        internal const string ColumnMazadTimeRzAliased = "[Mazad_TimeRz] AS Mazad_TimeRz";
        internal const string ColumnInformWayAliased = "[InformWay] AS InformWay";
        internal const string ColumnInformGhAliased = "[InformGh] AS InformGh";
        internal const string ColumnInformMorMamAliased = "[InformMorMam] AS InformMorMam";
        internal const string ColumnInformIOAliased = "[InformIO] AS InformIO";
        internal const string ColumnIsKarmandAliased = "[Is_Karmand] AS Is_Karmand";
        internal const string ColumnSysActiveAliased = "[Sys_Active] AS Sys_Active";
        internal const string ColumnEstehSaveMainAliased = "[Esteh_Save_Main] AS Esteh_Save_Main";
        internal const string ColumnEstehSaveAliased = "[Esteh_Save] AS Esteh_Save";
        internal const string ColumnIsJanbazAliased = "[Is_Janbaz] AS Is_Janbaz";
        internal const string ColumnJanbazTimAliased = "[Janbaz_Tim] AS Janbaz_Tim";
        internal const string ColumnJanbazETimeAliased = "[Janbaz_E_T] AS Janbaz_E_T";
        internal const string ColumnGrpNoAliased = "[Grp_No] AS Grp_No";
        internal const string ColumnSabetEzAliased = "[Sabet_Ez] AS Sabet_Ez";
        internal const string ColumnPeldaviaPrsntAliased = "[Peldavia_Prsnt] AS Peldavia_Prsnt";
        internal const string ColumnFixKarAliased = "[Fix_Kar] AS Fix_Kar";
        internal const string ColumnIsUniqAliased = "[Is_Uniq] AS Is_Uniq";
        internal const string ColumnKarkerd3Aliased = "[Karkerd3] AS Karkerd3";
        internal const string ColumnGrp1NoAliased = "[Grp1_No] AS Grp1_No";
        internal const string ColumnGrp2NoAliased = "[Grp2_No] AS Grp2_No";
        internal const string ColumnGrp3NoAliased = "[Grp3_No] AS Grp3_No";
        internal const string ColumnGrp4NoAliased = "[Grp4_No] AS Grp4_No";
        internal const string ColumnGrp5NoAliased = "[Grp5_No] AS Grp5_No";
        internal const string ColumnAlmosannaAliased = "[Almosanna] AS Almosanna";
        internal const string ColumnBarcodeAliased = "[Barcode] AS Barcode";
        internal const string ColumnKasrEsthTypeAliased = "[Kasr_EsthType] AS Kasr_EsthType";
        internal const string ColumnKasrEsthAliased = "[Kasr_Esth] AS Kasr_Esth";
        internal const string ColumnHolidayKasrEsthAliased = "[Holiday_KasrEsth] AS Holiday_KasrEsth";
        internal const string ColumnHolidayKasrBhAliased = "[Holiday_KasrBh] AS Holiday_KasrBh";
        internal const string ColumnServiceNumberAliased = "[ServiceNumber] AS ServiceNumber";
        internal const string ColumnMonthOfKhedmatAliased = "[MonthOfKhedmat] AS MonthOfKhedmat";
        internal const string ColumnHardWorkPercentAliased = "[HardWorkPercent] AS HardWorkPercent";
        internal const string ColumnHospitalProductivityIdAliased = "[HospitalProductivityId] AS HospitalProductivityId";
        internal const string ColumnIsNaftAliased = "[IsNaft] AS IsNaft";
        internal const string ColumnNaftKasrKhAliased = "[NaftKasrKh] AS NaftKasrKh";
        internal const string ColumnNaftIncKhAliased = "[NaftIncKh] AS NaftIncKh";
        internal const string ColumnNaftKhPlaceAliased = "[NaftKhPlace] AS NaftKhPlace";
        internal const string ColumnMaxHardWorkMorsAliased = "[MaxHardWorkMors] AS MaxHardWorkMors";
        internal const string ColumnUserDevicePasswordAliased = "[UserDevicePassword] AS UserDevicePassword";
        internal const string ColumnUserDevicePrivilageAliased = "[UserDevicePrivilage] AS UserDevicePrivilage";
        internal const string ColumnUserDeviceEnabledAliased = "[UserDeviceEnabled] AS UserDeviceEnabled";
        internal const string ColumnUserDeviceAuthAliased = "[UserDeviceAuth] AS UserDeviceAuth";
        internal const string ColumnUserDeviceCardIdAliased = "[UserDeviceCardId] AS UserDeviceCardId";
        internal const string ColumnEjbariMorAliased = "[Ejbari_Mor] AS Ejbari_Mor";
        internal const string ColumnMilkFeedingTimeAliased = "[MilkFeedingTime] AS MilkFeedingTime";
        internal const string ColumnMilkFeedingStartDateAliased = "[MilkFeedingStartDate] AS MilkFeedingStartDate";
        internal const string ColumnMilkFeedingEndDateAliased = "[MilkFeedingEndDate] AS MilkFeedingEndDate";
        internal const string ColumnWFSpecialKartablAliased = "[WF_SpecialKartabl] AS WF_SpecialKartabl";
        internal const string ColumnFloatingStateAliased = "[FloatingState] AS FloatingState";
        internal const string ColumnDalnoroPayrollAliased = "[DalnoroPayroll] AS DalnoroPayroll";
        internal const string ColumnMilkTimeEzAliased = "[MilkTimeEz] AS MilkTimeEz";
        internal const string ColumnUnusualTurnShiftTimeAliased = "[UnusualTurnShiftTime] AS UnusualTurnShiftTime";

        #endregion /Aliased Columns



        #region Commands

        protected internal const string CommandJoinSection = "\tINNER JOIN [dbo].[Sections] AS s ON e.[Sec_No]\n \t\t\t= s.[Sec_No]";
        protected internal const string CommandJoinEmpType = "\tINNER JOIN [dbo].[EmpTypes] AS et ON e.[Emp_Type]\n \t\t\t= et.[EmpType_No]";
        protected internal const string CommandJoinGrade = "\tINNER JOIN [dbo].[Grades] AS grd ON e.[Grade_No]\n \t\t\t= grd.[Grade_No]";
        protected internal const string CommandJoinPosition = "\tLEFT OUTER JOIN [dbo].[Position] AS p ON e.[Pos_No]\n \t\t\t= p.[Pos_No]";
        protected const string CommandJoinGroup = "\tLEFT OUTER JOIN [dbo].[Groups] AS g ON e.[Grp_No]\n \t\t\t= g.[Grp_No]";
        protected internal const string CommandJoinSpecialGroup1 = "\tLEFT OUTER JOIN [dbo].[SpecialGroupValues] AS spgv1 ON e.[Grp1_No]\n \t\t\t= spgv1.[Id]";
        protected internal const string CommandJoinSpecialGroup2 = "\tLEFT OUTER JOIN [dbo].[SpecialGroupValues] AS spgv2 ON e.[Grp2_No]\n \t\t\t= spgv2.[Id]";
        protected internal const string CommandJoinSpecialGroup3 = "\tLEFT OUTER JOIN [dbo].[SpecialGroupValues] AS spgv3 ON e.[Grp3_No]\n \t\t\t= spgv3.[Id]";
        protected internal const string CommandJoinSpecialGroup4 = "\tLEFT OUTER JOIN [dbo].[SpecialGroupValues] AS spgv4 ON e.[Grp4_No]\n \t\t\t= spgv4.[Id]";
        protected internal const string CommandJoinSpecialGroup5 = "\tLEFT OUTER JOIN [dbo].[SpecialGroupValues] AS spgv5 ON e.[Grp5_No]\n \t\t\t= spgv5.[Id]";

        protected internal const string CommandSelectCount =
            " SELECT\tCOUNT(*)\t\n" +
            " \tFROM {1} \n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t{0}\t-- Search\t\t\t";

        protected const string CommandSelectEmployeeNumber =
            " SELECT\t\t\n" +
            "   e.[Emp_No] AS Emp_No\n" +
            " \tFROM {2} \n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t{0}\t-- Search\t\t\t\n" +
            "  {1}\t-- Order By\t\t\t";

        protected const string CommandSelectEmployeeNumberWithPaging =
            " SELECT \t\t\n" +
            "   tmp.Emp_No\n" +
            "  FROM\t\t\t\n" +
            " \t\t(\t\t\t\n" +
            " \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n" +
            " , e.[Emp_No] AS Emp_No\n" +
            " \tFROM  {3} \n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t\t\t{0}\t-- Search\t\t\t\n" +
            " \t\t) tmp\t\t\t\t\t\t\n" +
            "  {2}\t-- Paging\t\t\t\t\t";

        protected const string CommandSelectFull =
            " SELECT\t\t\n" +
            "   e.[Emp_No] AS Emp_No\n" +
            " , e.[Pers_No] AS Pers_No\n" +
            " , e.[Name] AS Name\n" +
            " , e.[Family] AS Family\n" +
            " , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily\n" +
            " , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName\n" +
            " , e.[NationalId] AS NationalId\n" +
            " , e.[MobileNumber] AS MobileNumber\n" +
            " , e.[Email] AS Email\n" +
            " , e.[Address] AS Address\n" +
            " , e.[Tel] AS Tel\n" +
            " , e.[Emp_Date] AS Emp_Date\n" +
            " , e.[End_Date] AS End_Date\n" +
            " , e.[Birth_Date] AS Birth_Date\n" +
            " , e.[Pos_No] AS Pos_No\n" +
            " , e.[Sec_No] AS Sec_No\n" +
            " , e.[Grade_No] AS Grade_No\n" +
            " , e.[Emp_Type] AS Emp_Type\n" +
            " , e.[Gender] AS Gender\n" +
            " , e.[IsCut] AS IsCut\n" +
            " , e.[Cut_Reason] AS Cut_Reason\n" +
            " , e.[HasBreakfast] AS HasBreakfast\n" +
            " , e.[HasLunch] AS HasLunch\n" +
            " , e.[HasDinner] AS HasDinner\n" +
            " , e.[DelayTime] AS DelayTime\n" +
            " , e.[HurryTime] AS HurryTime\n" +
            " , e.[FloatingType] AS FloatingType\n" +
            " , e.[MJobran] AS MJobran\n" +
            " , e.[RJobran] AS RJobran\n" +
            " , e.[DelayFloatingTime] AS DelayFloatingTime\n" +
            " , e.[HurryFloatingTime] AS HurryFloatingTime\n" +
            " , e.[ExitFloatingTime] AS ExitFloatingTime\n" +
            " , e.[MaxFloatingTime] AS MaxFloatingTime\n" +
            " , e.[MaxFloatingCount] AS MaxFloatingCount\n" +
            " , e.[FloatingToMor] AS FloatingToMor\n" +
            " , e.[MaxDayOver] AS MaxDayOver\n" +
            " , e.[MaxHolidOver] AS MaxHolidOver\n" +
            " , e.[MinPrevOver] AS MinPrevOver\n" +
            " , e.[MinBainOver] AS MinBainOver\n" +
            " , e.[MinAfterOver] AS MinAfterOver\n" +
            " , e.[MinHolidOver] AS MinHolidOver\n" +
            " , e.[Prev_BNOver] AS Prev_BNOver\n" +
            " , e.[After_BNOver] AS After_BNOver\n" +
            " , e.[Bain_BNOver] AS Bain_BNOver\n" +
            " , e.[Holiday_BNOver] AS Holiday_BNOver\n" +
            " , e.[Min_Shab] AS Min_Shab\n" +
            " , e.[Ez_Type] AS Ez_Type\n" +
            " , e.[Mazad_Time] AS Mazad_Time\n" +
            " , e.[Mazad_TimeR] AS Mazad_TimeR\n" +
            " , e.[Mazad_TimeRz] AS Mazad_TimeRz\n" +
            " , e.[InformWay] AS InformWay\n" +
            " , e.[InformGh] AS InformGh\n" +
            " , e.[InformMorMam] AS InformMorMam\n" +
            " , e.[InformIO] AS InformIO\n" +
            " , e.[Is_Karmand] AS Is_Karmand\n" +
            " , e.[Sys_Active] AS Sys_Active\n" +
            " , e.[Esteh_Save_Main] AS Esteh_Save_Main\n" +
            " , e.[Esteh_Save] AS Esteh_Save\n" +
            " , e.[Is_Janbaz] AS Is_Janbaz\n" +
            " , e.[Janbaz_Tim] AS Janbaz_Tim\n" +
            " , e.[Janbaz_E_T] AS Janbaz_E_T\n" +
            " , e.[Grp_No] AS Grp_No\n" +
            " , e.[Sabet_Ez] AS Sabet_Ez\n" +
            " , e.[Peldavia_Prsnt] AS Peldavia_Prsnt\n" +
            " , e.[Fix_Kar] AS Fix_Kar\n" +
            " , e.[Is_Uniq] AS Is_Uniq\n" +
            " , e.[Karkerd3] AS Karkerd3\n" +
            " , e.[Grp1_No] AS Grp1_No\n" +
            " , e.[Grp2_No] AS Grp2_No\n" +
            " , e.[Grp3_No] AS Grp3_No\n" +
            " , e.[Grp4_No] AS Grp4_No\n" +
            " , e.[Grp5_No] AS Grp5_No\n" +
            " , e.[Almosanna] AS Almosanna\n" +
            " , e.[Barcode] AS Barcode\n" +
            " , e.[Kasr_EsthType] AS Kasr_EsthType\n" +
            " , e.[Kasr_Esth] AS Kasr_Esth\n" +
            " , e.[Holiday_KasrEsth] AS Holiday_KasrEsth\n" +
            " , e.[Holiday_KasrBh] AS Holiday_KasrBh\n" +
            " , e.[ServiceNumber] AS ServiceNumber\n" +
            " , e.[MonthOfKhedmat] AS MonthOfKhedmat\n" +
            " , e.[HardWorkPercent] AS HardWorkPercent\n" +
            " , e.[HospitalProductivityId] AS HospitalProductivityId\n" +
            " , e.[IsNaft] AS IsNaft\n" +
            " , e.[NaftKasrKh] AS NaftKasrKh\n" +
            " , e.[NaftIncKh] AS NaftIncKh\n" +
            " , e.[NaftKhPlace] AS NaftKhPlace\n" +
            " , e.[MaxHardWorkMors] AS MaxHardWorkMors\n" +
            " , e.[UserDevicePassword] AS UserDevicePassword\n" +
            " , e.[UserDevicePrivilage] AS UserDevicePrivilage\n" +
            " , e.[UserDeviceEnabled] AS UserDeviceEnabled\n" +
            " , e.[UserDeviceAuth] AS UserDeviceAuth\n" +
            " , e.[UserDeviceCardId] AS UserDeviceCardId\n" +
            " , e.[Ejbari_Mor] AS Ejbari_Mor\n" +
            " , e.[MilkFeedingTime] AS MilkFeedingTime\n" +
            " , e.[MilkFeedingStartDate] AS MilkFeedingStartDate\n" +
            " , e.[MilkFeedingEndDate] AS MilkFeedingEndDate\n" +
            " , e.[WF_SpecialKartabl] AS WF_SpecialKartabl\n" +
            " , e.[FloatingState] AS FloatingState\n" +
            " , e.[DalnoroPayroll] AS DalnoroPayroll\n" +
            " , e.[MilkTimeEz] AS MilkTimeEz\n" +
            " , e.[UnusualTurnShiftTime] AS UnusualTurnShiftTime\n" +
            " \tFROM {2} \n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t{0}\t-- Search\t\t\t\n" +
            "  {1}\t-- Order By\t\t\t";

        protected const string CommandSelectFullWithPaging =
            " SELECT \t\t\n" +
            "   tmp.Emp_No\n" +
            " , tmp.Pers_No\n" +
            " , tmp.Name\n" +
            " , tmp.Family\n" +
            " , tmp.NameFamily\n" +
            " , tmp.FamilyName\n" +
            " , tmp.NationalId\n" +
            " , tmp.MobileNumber\n" +
            " , tmp.Email\n" +
            " , tmp.Address\n" +
            " , tmp.Tel\n" +
            " , tmp.Emp_Date\n" +
            " , tmp.End_Date\n" +
            " , tmp.Birth_Date\n" +
            " , tmp.Pos_No\n" +
            " , tmp.Sec_No\n" +
            " , tmp.Grade_No\n" +
            " , tmp.Emp_Type\n" +
            " , tmp.Gender\n" +
            " , tmp.IsCut\n" +
            " , tmp.Cut_Reason\n" +
            " , tmp.HasBreakfast\n" +
            " , tmp.HasLunch\n" +
            " , tmp.HasDinner\n" +
            " , tmp.DelayTime\n" +
            " , tmp.HurryTime\n" +
            " , tmp.FloatingType\n" +
            " , tmp.MJobran\n" +
            " , tmp.RJobran\n" +
            " , tmp.DelayFloatingTime\n" +
            " , tmp.HurryFloatingTime\n" +
            " , tmp.ExitFloatingTime\n" +
            " , tmp.MaxFloatingTime\n" +
            " , tmp.MaxFloatingCount\n" +
            " , tmp.FloatingToMor\n" +
            " , tmp.MaxDayOver\n" +
            " , tmp.MaxHolidOver\n" +
            " , tmp.MinPrevOver\n" +
            " , tmp.MinBainOver\n" +
            " , tmp.MinAfterOver\n" +
            " , tmp.MinHolidOver\n" +
            " , tmp.Prev_BNOver\n" +
            " , tmp.After_BNOver\n" +
            " , tmp.Bain_BNOver\n" +
            " , tmp.Holiday_BNOver\n" +
            " , tmp.Min_Shab\n" +
            " , tmp.Ez_Type\n" +
            " , tmp.Mazad_Time\n" +
            " , tmp.Mazad_TimeR\n" +
            " , tmp.Mazad_TimeRz\n" +
            " , tmp.InformWay\n" +
            " , tmp.InformGh\n" +
            " , tmp.InformMorMam\n" +
            " , tmp.InformIO\n" +
            " , tmp.Is_Karmand\n" +
            " , tmp.Sys_Active\n" +
            " , tmp.Esteh_Save_Main\n" +
            " , tmp.Esteh_Save\n" +
            " , tmp.Is_Janbaz\n" +
            " , tmp.Janbaz_Tim\n" +
            " , tmp.Janbaz_E_T\n" +
            " , tmp.Grp_No\n" +
            " , tmp.Sabet_Ez\n" +
            " , tmp.Peldavia_Prsnt\n" +
            " , tmp.Fix_Kar\n" +
            " , tmp.Is_Uniq\n" +
            " , tmp.Karkerd3\n" +
            " , tmp.Grp1_No\n" +
            " , tmp.Grp2_No\n" +
            " , tmp.Grp3_No\n" +
            " , tmp.Grp4_No\n" +
            " , tmp.Grp5_No\n" +
            " , tmp.Almosanna\n" +
            " , tmp.Barcode\n" +
            " , tmp.Kasr_EsthType\n" +
            " , tmp.Kasr_Esth\n" +
            " , tmp.Holiday_KasrEsth\n" +
            " , tmp.Holiday_KasrBh\n" +
            " , tmp.ServiceNumber\n" +
            " , tmp.MonthOfKhedmat\n" +
            " , tmp.HardWorkPercent\n" +
            " , tmp.HospitalProductivityId\n" +
            " , tmp.IsNaft\n" +
            " , tmp.NaftKasrKh\n" +
            " , tmp.NaftIncKh\n" +
            " , tmp.NaftKhPlace\n" +
            " , tmp.MaxHardWorkMors\n" +
            " , tmp.UserDevicePassword\n" +
            " , tmp.UserDevicePrivilage\n" +
            " , tmp.UserDeviceEnabled\n" +
            " , tmp.UserDeviceAuth\n" +
            " , tmp.UserDeviceCardId\n" +
            " , tmp.Ejbari_Mor\n" +
            " , tmp.MilkFeedingTime\n" +
            " , tmp.MilkFeedingStartDate\n" +
            " , tmp.MilkFeedingEndDate\n" +
            " , tmp.WF_SpecialKartabl\n" +
            " , tmp.FloatingState\n" +
            " , tmp.DalnoroPayroll\n" +
            " , tmp.MilkTimeEz\n" +
            " , tmp.UnusualTurnShiftTime\n" +
            "  FROM\t\t\t\n" +
            " \t\t(\t\t\t\n" +
            " \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n" +
            " , e.[Emp_No] AS Emp_No\n" +
            " , e.[Pers_No] AS Pers_No\n" +
            " , e.[Name] AS Name\n" +
            " , e.[Family] AS Family\n" +
            " , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily\n" +
            " , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName\n" +
            " , e.[NationalId] AS NationalId\n" +
            " , e.[MobileNumber] AS MobileNumber\n" +
            " , e.[Email] AS Email\n" +
            " , e.[Address] AS Address\n" +
            " , e.[Tel] AS Tel\n" +
            " , e.[Emp_Date] AS Emp_Date\n" +
            " , e.[End_Date] AS End_Date\n" +
            " , e.[Birth_Date] AS Birth_Date\n" +
            " , e.[Pos_No] AS Pos_No\n" +
            " , e.[Sec_No] AS Sec_No\n" +
            " , e.[Grade_No] AS Grade_No\n" +
            " , e.[Emp_Type] AS Emp_Type\n" +
            " , e.[Gender] AS Gender\n" +
            " , e.[IsCut] AS IsCut\n" +
            " , e.[Cut_Reason] AS Cut_Reason\n" +
            " , e.[HasBreakfast] AS HasBreakfast\n" +
            " , e.[HasLunch] AS HasLunch\n" +
            " , e.[HasDinner] AS HasDinner\n" +
            " , e.[DelayTime] AS DelayTime\n" +
            " , e.[HurryTime] AS HurryTime\n" +
            " , e.[FloatingType] AS FloatingType\n" +
            " , e.[MJobran] AS MJobran\n" +
            " , e.[RJobran] AS RJobran\n" +
            " , e.[DelayFloatingTime] AS DelayFloatingTime\n" +
            " , e.[HurryFloatingTime] AS HurryFloatingTime\n" +
            " , e.[ExitFloatingTime] AS ExitFloatingTime\n" +
            " , e.[MaxFloatingTime] AS MaxFloatingTime\n" +
            " , e.[MaxFloatingCount] AS MaxFloatingCount\n" +
            " , e.[FloatingToMor] AS FloatingToMor\n" +
            " , e.[MaxDayOver] AS MaxDayOver\n" +
            " , e.[MaxHolidOver] AS MaxHolidOver\n" +
            " , e.[MinPrevOver] AS MinPrevOver\n" +
            " , e.[MinBainOver] AS MinBainOver\n" +
            " , e.[MinAfterOver] AS MinAfterOver\n" +
            " , e.[MinHolidOver] AS MinHolidOver\n" +
            " , e.[Prev_BNOver] AS Prev_BNOver\n" +
            " , e.[After_BNOver] AS After_BNOver\n" +
            " , e.[Bain_BNOver] AS Bain_BNOver\n" +
            " , e.[Holiday_BNOver] AS Holiday_BNOver\n" +
            " , e.[Min_Shab] AS Min_Shab\n" +
            " , e.[Ez_Type] AS Ez_Type\n" +
            " , e.[Mazad_Time] AS Mazad_Time\n" +
            " , e.[Mazad_TimeR] AS Mazad_TimeR\n" +
            " , e.[Mazad_TimeRz] AS Mazad_TimeRz\n" +
            " , e.[InformWay] AS InformWay\n" +
            " , e.[InformGh] AS InformGh\n" +
            " , e.[InformMorMam] AS InformMorMam\n" +
            " , e.[InformIO] AS InformIO\n" +
            " , e.[Is_Karmand] AS Is_Karmand\n" +
            " , e.[Sys_Active] AS Sys_Active\n" +
            " , e.[Esteh_Save_Main] AS Esteh_Save_Main\n" +
            " , e.[Esteh_Save] AS Esteh_Save\n" +
            " , e.[Is_Janbaz] AS Is_Janbaz\n" +
            " , e.[Janbaz_Tim] AS Janbaz_Tim\n" +
            " , e.[Janbaz_E_T] AS Janbaz_E_T\n" +
            " , e.[Grp_No] AS Grp_No\n" +
            " , e.[Sabet_Ez] AS Sabet_Ez\n" +
            " , e.[Peldavia_Prsnt] AS Peldavia_Prsnt\n" +
            " , e.[Fix_Kar] AS Fix_Kar\n" +
            " , e.[Is_Uniq] AS Is_Uniq\n" +
            " , e.[Karkerd3] AS Karkerd3\n" +
            " , e.[Grp1_No] AS Grp1_No\n" +
            " , e.[Grp2_No] AS Grp2_No\n" +
            " , e.[Grp3_No] AS Grp3_No\n" +
            " , e.[Grp4_No] AS Grp4_No\n" +
            " , e.[Grp5_No] AS Grp5_No\n" +
            " , e.[Almosanna] AS Almosanna\n" +
            " , e.[Barcode] AS Barcode\n" +
            " , e.[Kasr_EsthType] AS Kasr_EsthType\n" +
            " , e.[Kasr_Esth] AS Kasr_Esth\n" +
            " , e.[Holiday_KasrEsth] AS Holiday_KasrEsth\n" +
            " , e.[Holiday_KasrBh] AS Holiday_KasrBh\n" +
            " , e.[ServiceNumber] AS ServiceNumber\n" +
            " , e.[MonthOfKhedmat] AS MonthOfKhedmat\n" +
            " , e.[HardWorkPercent] AS HardWorkPercent\n" +
            " , e.[HospitalProductivityId] AS HospitalProductivityId\n" +
            " , e.[IsNaft] AS IsNaft\n" +
            " , e.[NaftKasrKh] AS NaftKasrKh\n" +
            " , e.[NaftIncKh] AS NaftIncKh\n" +
            " , e.[NaftKhPlace] AS NaftKhPlace\n" +
            " , e.[MaxHardWorkMors] AS MaxHardWorkMors\n" +
            " , e.[UserDevicePassword] AS UserDevicePassword\n" +
            " , e.[UserDevicePrivilage] AS UserDevicePrivilage\n" +
            " , e.[UserDeviceEnabled] AS UserDeviceEnabled\n" +
            " , e.[UserDeviceAuth] AS UserDeviceAuth\n" +
            " , e.[UserDeviceCardId] AS UserDeviceCardId\n" +
            " , e.[Ejbari_Mor] AS Ejbari_Mor\n" +
            " , e.[MilkFeedingTime] AS MilkFeedingTime\n" +
            " , e.[MilkFeedingStartDate] AS MilkFeedingStartDate\n" +
            " , e.[MilkFeedingEndDate] AS MilkFeedingEndDate\n" +
            " , e.[WF_SpecialKartabl] AS WF_SpecialKartabl\n" +
            " , e.[FloatingState] AS FloatingState\n" +
            " , e.[DalnoroPayroll] AS DalnoroPayroll\n" +
            " , e.[MilkTimeEz] AS MilkTimeEz\n" +
            " , e.[UnusualTurnShiftTime] AS UnusualTurnShiftTime\n" +
            " \tFROM  {3} \n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t\t\t{0}\t-- Search\t\t\t\n" +
            " \t\t) tmp\t\t\t\t\t\t\n" +
            "  {2}\t-- Paging\t\t\t\t\t";

        protected const string CommandSelectSummary =
            " SELECT\t\t\n" +
            "   e.[Emp_No] AS Emp_No\n" +
            " , e.[Pers_No] AS Pers_No\n" +
            " , e.[Name] AS Name\n" +
            " , e.[Family] AS Family\n" +
            " , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily\n" +
            " , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName\n" +
            " , e.[NationalId] AS NationalId\n" +
            " , e.[Emp_Date] AS Emp_Date\n" +
            " , e.[End_Date] AS End_Date\n" +
            " , e.[Gender] AS Gender\n" +
            " , e.[IsCut] AS IsCut\n" +
            " , e.[Sys_Active] AS Sys_Active\n" +
            " , e.[Is_Uniq] AS Is_Uniq\n" +
            " , e.[Fix_Kar] AS Fix_Kar\n" +
            " , e.[Sec_No] AS Sec_No\n" +
            " , s.[Title]  AS  SectionTitle\n" +
            " , e.[Emp_Type] AS Emp_Type\n" +
            " , et.[Title]  AS  EmpTypeTitle\n" +
            " , e.[Grade_No] AS Grade_No\n" +
            " , grd.[Title]  AS  GradeTitle\n" +
            " , e.[Pos_No] AS Pos_No\n" +
            " , p.[Title]  AS  PositionTitle\n" +
            " , e.[Grp_No] AS Grp_No\n" +
            " , g.[Title]  AS  GroupTitle\n" +
            " , s.BranchCode\n" +
            " \tFROM {2} \n" +
            " " + CommandJoinSection + "\n" +
            " " + CommandJoinEmpType + "\n" +
            " " + CommandJoinGrade + "\n" +
            " " + CommandJoinPosition + "\n" +
            " " + CommandJoinGroup + "\n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t{0}\t-- Search\t\t\t\n" +
            "  {1}\t-- Order By\t\t\t";

        protected const string CommandSelectSummaryWithPaging =
            " SELECT \t\t\n" +
            "   tmp.Emp_No\n" +
            " , tmp.Pers_No\n" +
            " , tmp.Name\n" +
            " , tmp.Family\n" +
            " , tmp.NameFamily\n" +
            " , tmp.FamilyName\n" +
            " , tmp.NationalId\n" +
            " , tmp.Emp_Date\n" +
            " , tmp.End_Date\n" +
            " , tmp.Gender\n" +
            " , tmp.IsCut\n" +
            " , tmp.Sys_Active\n" +
            " , tmp.Is_Uniq\n" +
            " , tmp.Fix_Kar\n" +
            " , tmp.Sec_No\n" +
            " , tmp.SectionTitle\n" +
            " , tmp.Emp_Type\n" +
            " , tmp.EmpTypeTitle\n" +
            " , tmp.Grade_No\n" +
            " , tmp.GradeTitle\n" +
            " , tmp.Pos_No\n" +
            " , tmp.PositionTitle\n" +
            " , tmp.Grp_No\n" +
            " , tmp.GroupTitle\n" +
            " , tmp.BranchCode\n" +
            "  FROM\t\t\t\n" +
            " \t\t(\t\t\t\n" +
            " \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n" +
            " , e.[Emp_No] AS Emp_No\n" +
            " , e.[Pers_No] AS Pers_No\n" +
            " , e.[Name] AS Name\n" +
            " , e.[Family] AS Family\n" +
            " , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily\n" +
            " , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName\n" +
            " , e.[NationalId] AS NationalId\n" +
            " , e.[Emp_Date] AS Emp_Date\n" +
            " , e.[End_Date] AS End_Date\n" +
            " , e.[Gender] AS Gender\n" +
            " , e.[IsCut] AS IsCut\n" +
            " , e.[Sys_Active] AS Sys_Active\n" +
            " , e.[Is_Uniq] AS Is_Uniq\n" +
            " , e.[Fix_Kar] AS Fix_Kar\n" +
            " , e.[Sec_No] AS Sec_No\n" +
            " , s.[Title]  AS  SectionTitle\n" +
            " , e.[Emp_Type] AS Emp_Type\n" +
            " , et.[Title]  AS  EmpTypeTitle\n" +
            " , e.[Grade_No] AS Grade_No\n" +
            " , grd.[Title]  AS  GradeTitle\n" +
            " , e.[Pos_No] AS Pos_No\n" +
            " , p.[Title]  AS  PositionTitle\n" +
            " , e.[Grp_No] AS Grp_No\n" +
            " , g.[Title]  AS  GroupTitle\n" +
            " , s.BranchCode\n" +
            " \tFROM {3} \n" +
            " " + CommandJoinSection + "\n" +
            " " + CommandJoinEmpType + "\n" +
            " " + CommandJoinGrade + "\n" +
            " " + CommandJoinPosition + "\n" +
            " " + CommandJoinGroup + "\n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t\t\t{0}\t-- Search\t\t\t\n" +
            " \t\t) tmp\t\t\t\t\t\t\n" +
            "  {2}\t-- Paging\t\t\t\t\t";

        protected const string CommandSelectSummarySp =
            " SELECT\t\t\n" +
            "   e.[Emp_No] AS Emp_No\n" +
            " , e.[Pers_No] AS Pers_No\n" +
            " , e.[Name] AS Name\n" +
            " , e.[Family] AS Family\n" +
            " , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily\n" +
            " , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName\n" +
            " , e.[NationalId] AS NationalId\n" +
            " , e.[Emp_Date] AS Emp_Date\n" +
            " , e.[End_Date] AS End_Date\n" +
            " , e.[Gender] AS Gender\n" +
            " , e.[IsCut] AS IsCut\n" +
            " , e.[Sys_Active] AS Sys_Active\n" +
            " , e.[Is_Uniq] AS Is_Uniq\n" +
            " , e.[Fix_Kar] AS Fix_Kar\n" +
            " , e.[Sec_No] AS Sec_No\n" +
            " , s.[Title]  AS  SectionTitle\n" +
            " , e.[Emp_Type] AS Emp_Type\n" +
            " , et.[Title]  AS  EmpTypeTitle\n" +
            " , e.[Grade_No] AS Grade_No\n" +
            " , grd.[Title]  AS  GradeTitle\n" +
            " , e.[Pos_No] AS Pos_No\n" +
            " , p.[Title]  AS  PositionTitle\n" +
            " , e.[Grp_No] AS Grp_No\n" +
            " , g.[Title]  AS  GroupTitle\n" +
            " , e.[Grp1_No] AS Grp1_No\n" +
            " , spgv1.[Value]  AS  SpecialGroup1Value\n" +
            " , e.[Grp2_No] AS Grp2_No\n" +
            " , spgv2.[Value]  AS  SpecialGroup2Value\n" +
            " , e.[Grp3_No] AS Grp3_No\n" +
            " , spgv3.[Value]  AS  SpecialGroup3Value\n" +
            " , e.[Grp4_No] AS Grp4_No\n" +
            " , spgv4.[Value]  AS  SpecialGroup4Value\n" +
            " , e.[Grp5_No] AS Grp5_No\n" +
            " , spgv5.[Value]  AS  SpecialGroup5Value\n" +
            " , s.BranchCode\n" +
            " \tFROM {2} \n" +
            " " + CommandJoinSection + "\n" +
            " " + CommandJoinEmpType + "\n" +
            " " + CommandJoinGrade + "\n" +
            " " + CommandJoinPosition + "\n" +
            " " + CommandJoinGroup + "\n" +
            " " + CommandJoinSpecialGroup1 + "\n" +
            " " + CommandJoinSpecialGroup2 + "\n" +
            " " + CommandJoinSpecialGroup3 + "\n" +
            " " + CommandJoinSpecialGroup4 + "\n" +
            " " + CommandJoinSpecialGroup5 + "\n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t{0}\t-- Search\t\t\t\n" +
            "  {1}\t-- Order By\t\t\t";

        protected const string CommandSelectSummarySpWithPaging =
            " SELECT \t\t\n" +
            "   tmp.Emp_No\n" +
            " , tmp.Pers_No\n" +
            " , tmp.Name\n" +
            " , tmp.Family\n" +
            " , tmp.NameFamily\n" +
            " , tmp.FamilyName\n" +
            " , tmp.NationalId\n" +
            " , tmp.Emp_Date\n" +
            " , tmp.End_Date\n" +
            " , tmp.Gender\n" +
            " , tmp.IsCut\n" +
            " , tmp.Sys_Active\n" +
            " , tmp.Is_Uniq\n" +
            " , tmp.Fix_Kar\n" +
            " , tmp.Sec_No\n" +
            " , tmp.SectionTitle\n" +
            " , tmp.Emp_Type\n" +
            " , tmp.EmpTypeTitle\n" +
            " , tmp.Grade_No\n" +
            " , tmp.GradeTitle\n" +
            " , tmp.Pos_No\n" +
            " , tmp.PositionTitle\n" +
            " , tmp.Grp_No\n" +
            " , tmp.GroupTitle\n" +
            " , tmp.Grp1_No\n" +
            " , tmp.SpecialGroup1Value\n" +
            " , tmp.Grp2_No\n" +
            " , tmp.SpecialGroup2Value\n" +
            " , tmp.Grp3_No\n" +
            " , tmp.SpecialGroup3Value\n" +
            " , tmp.Grp4_No\n" +
            " , tmp.SpecialGroup4Value\n" +
            " , tmp.Grp5_No\n" +
            " , tmp.SpecialGroup5Value\n" +
            " , tmp.BranchCode\n" +
            "  FROM\t\t\t\n" +
            " \t\t(\t\t\t\n" +
            " \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n" +
            " , e.[Emp_No] AS Emp_No\n" +
            " , e.[Pers_No] AS Pers_No\n" +
            " , e.[Name] AS Name\n" +
            " , e.[Family] AS Family\n" +
            " , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily\n" +
            " , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName\n" +
            " , e.[NationalId] AS NationalId\n" +
            " , e.[Emp_Date] AS Emp_Date\n" +
            " , e.[End_Date] AS End_Date\n" +
            " , e.[Gender] AS Gender\n" +
            " , e.[IsCut] AS IsCut\n" +
            " , e.[Sys_Active] AS Sys_Active\n" +
            " , e.[Is_Uniq] AS Is_Uniq\n" +
            " , e.[Fix_Kar] AS Fix_Kar\n" +
            " , e.[Sec_No] AS Sec_No\n" +
            " , s.[Title]  AS  SectionTitle\n" +
            " , e.[Emp_Type] AS Emp_Type\n" +
            " , et.[Title]  AS  EmpTypeTitle\n" +
            " , e.[Grade_No] AS Grade_No\n" +
            " , grd.[Title]  AS  GradeTitle\n" +
            " , e.[Pos_No] AS Pos_No\n" +
            " , p.[Title]  AS  PositionTitle\n" +
            " , e.[Grp_No] AS Grp_No\n" +
            " , g.[Title]  AS  GroupTitle\n" +
            " , e.[Grp1_No] AS Grp1_No\n" +
            " , spgv1.[Value]  AS  SpecialGroup1Value\n" +
            " , e.[Grp2_No] AS Grp2_No\n" +
            " , spgv2.[Value]  AS  SpecialGroup2Value\n" +
            " , e.[Grp3_No] AS Grp3_No\n" +
            " , spgv3.[Value]  AS  SpecialGroup3Value\n" +
            " , e.[Grp4_No] AS Grp4_No\n" +
            " , spgv4.[Value]  AS  SpecialGroup4Value\n" +
            " , e.[Grp5_No] AS Grp5_No\n" +
            " , spgv5.[Value]  AS  SpecialGroup5Value\n" +
            " , s.BranchCode\n" +
            " \tFROM {3} \n" +
            " " + CommandJoinSection + "\n" +
            " " + CommandJoinEmpType + "\n" +
            " " + CommandJoinGrade + "\n" +
            " " + CommandJoinPosition + "\n" +
            " " + CommandJoinGroup + "\n" +
            " " + CommandJoinSpecialGroup1 + "\n" +
            " " + CommandJoinSpecialGroup2 + "\n" +
            " " + CommandJoinSpecialGroup3 + "\n" +
            " " + CommandJoinSpecialGroup4 + "\n" +
            " " + CommandJoinSpecialGroup5 + "\n" +
            " \tWHERE  1 = 1\t\t\t\n" +
            " \t\t\t{0}\t-- Search\t\t\t\n" +
            " \t\t) tmp\t\t\t\t\t\t\n" +
            "  {2}\t-- Paging\t\t\t\t\t";

        protected const string CommandUpdateOverLimitation = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n   [Prev_BNOver] = {0} \t\t\t \n , [After_BNOver] = {1}\t\t\t \n , [Bain_BNOver] = {2} \t\t\t \n , [Holiday_BNOver] = {3} \t\t\t \n , [MinHolidOver] = {4} \t\t\t \n , [MaxHolidOver] = {5} \t\t\t \n   WHERE \t\t[Emp_No] = {6};\t";
        protected const string CommandUpdateFixKar = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n   [Fix_Kar] = {0} \t\t\t\t \n   WHERE \t\t[Emp_No] = {1};\t";
        protected const string CommandUpdatePeldavia = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n   [Peldavia_Prsnt] = {0} \t\t\t \n   WHERE \t\t[Emp_No] = {1};\t";
        protected const string CommandUpdateMazadAndKasrEsth = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n   [Ez_Type] = {0} \t\t\t \n , [Mazad_Time] = {1}\t\t\t \n , [Mazad_TimeR] = {2} \t\t \n , [Mazad_TimeRz] = {3} \t\t \n , [Kasr_Esth] = {4} \t\t\t \n , [Holiday_KasrEsth] = {5} \t \n , [Kasr_EsthType] = {6} \t\t \n , [Holiday_KasrBh] = {7} \t\t \n   WHERE \t\t[Emp_No] = {8};\t";
        protected const string CommandUpdateEjbari = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n   [Ejbari_Mor] = {0} \t\t\t \n   WHERE \t\t[Emp_No] = {1};\t";
        protected const string CommandUpdateEstehSaveMain = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n   [Esteh_Save_Main] = {0} \t\t\t \n , [Esteh_Save] = {1}\t\t\t \n   WHERE \t\t[Emp_No] = {2};\t";
        protected const string CommandUpdateJobran = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n   [RJobran] = {0} \t\t\t \n , [MJobran] = {1}\t\t\t \n   WHERE \t\t[Emp_No] = {2};\t";
        protected const string CommandUpdateFloatingInformation = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n   [DelayFloatingTime] = {0} \t\t\t \n , [HurryFloatingTime] = {1}\t\t\t \n , [ExitFloatingTime] = {2}\t\t\t \n , [MaxFloatingTime] = {3}\t\t\t \n , [MaxFloatingCount] = {4}\t\t\t \n , [FloatingToMor] = {5}\t\t\t \n   WHERE \t\t[Emp_No] = {6};\t";
        protected const string CommandUpdateSysActive = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n   [Sys_Active] = {0} \t\t\t \n   WHERE \t\t[Emp_No] = {1};\t";
        protected const string CommandUpdateKasrEsthAndBh = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n    [Kasr_Esth] = {0} \t\t\t \n ,  [Holiday_KasrEsth] = {1} \t \n ,  [Kasr_EsthType] = {2} \t\t \n ,  [Holiday_KasrBh] = {3} \t \n   WHERE \t\t[Emp_No] = {4};\t";
        protected const string CommandUpdateKasrEsthAndBhAndHospitalProductivity = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n    [Kasr_Esth] = {0} \t\t\t \n ,  [Holiday_KasrEsth] = {1} \t \n ,  [Kasr_EsthType] = {2} \t\t \n ,  [Holiday_KasrBh] = {3} \t \n ,  [HospitalProductivityId] = {4} \t \n   WHERE \t\t[Emp_No] = {5};\t";
        protected const string CommandUpdateKasrEsthAndBhAndWorkHistory = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n    [Kasr_Esth] = {0} \t\t\t \n ,  [Holiday_KasrEsth] = {1} \t \n ,  [Kasr_EsthType] = {2} \t\t \n ,  [Holiday_KasrBh] = {3} \t \n ,  [MonthOfKhedmat] = {4} \t \n ,  [HardWorkPercent] = {5} \t \n ,  [UnusualTurnShiftTime] = {6} \t \n   WHERE \t\t[Emp_No] = {7};\t";
        protected const string CommandUpdateFloatingType = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n    [FloatingType] = {0} \t\t\t \n ,  [FloatingState] = {1} \t \n   WHERE \t\t[Emp_No] = {2};\t";
        protected const string CommandUpdateEndDate = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n   [End_Date] = {0} \t\t\t \n   WHERE \t\t[Emp_No] = {1};\t";
        protected const string CommandUpdateIsCut = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n   [IsCut] = 1 \t\t \n , [Sys_Active] = 0 \t \n , [End_Date] = {0} \t \n , [Cut_Reason] = {1} \t \n   WHERE \t\t[Emp_No] = {2};\t";
        protected const string CommandUpdateReemployment = " UPDATE \t\t[dbo].[Employee] SET\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t \n   [IsCut] = 0 \t\t \n , [Sys_Active] = 1 \t \n , [End_Date] = NULL \t \n , [Emp_Date] = {0} \t \n   WHERE \t\t[Emp_No] = {1};\t";
        protected const string CommandEmployeeGetRole = "WF_GetEmployeeRole";

        #endregion /Commands



        #region Constructor

        protected DalnoroEmployeeBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #endregion /Constructor



        #region *  SortColumnNames  *

        internal static readonly Dictionary<NewEmployeeSortEnumeration, string> SortColumnNames =
        new Dictionary<NewEmployeeSortEnumeration, string>();

        static DalnoroEmployeeBaseRepository()
        {
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.EmployeeNumber, "[Emp_No]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.PersonalNumber, "[Pers_No]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.Name, "[Name]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.Family, "[Family]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.NameFamily, "( e.[Name] + ' ' + e.[Family] )");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.FamilyName, "( e.[Family] + ' ' + e.[Name] )");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.EmpDate, "[Emp_Date]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.EndDate, "[End_Date]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.PostionNumber, "[Pos_No]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.PositionTitle, "p.[Title]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.SectionNumber, "[Sec_No]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.SectionTitle, "s.[Title]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.GradeNumber, "[Grade_No]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.GradeTitle, "grd.[Title]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.EmpTypeCode, "[Emp_Type]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.EmpTypeTitle, "et.[Title]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.BirthDate, "[Birth_Date]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.Gender, "[Gender]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.IsCut, "[IsCut]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.DelayTime, "[DelayTime]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.HurryTime, "[HurryTime]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.FloatingType, "[FloatingType]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.MJobran, "[MJobran]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.RJobran, "[RJobran]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.FloatingState, "[FloatingState]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.DelayFloatingTime, "[DelayFloatingTime]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.HurryFloatingTime, "[HurryFloatingTime]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.ExitFloatingTime, "[ExitFloatingTime]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.MaxFloatingTime, "[MaxFloatingTime]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.MaxFloatingCount, "[MaxFloatingCount]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.FloatingToMor, "[FloatingToMor]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.MaxDayOver, "[MaxDayOver]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.MaxHolidOver, "[MaxHolidOver]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.MinPrevOver, "[MinPrevOver]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.MinBainOver, "[MinBainOver]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.MinAfterOver, "[MinAfterOver]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.MinHolidOver, "[MinHolidOver]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.PrevBNOver, "[Prev_BNOver]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.AfterBNOver, "[After_BNOver]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.BainBNOver, "[Bain_BNOver]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.HolidayBNOver, "[Holiday_BNOver]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.MinShab, "[Min_Shab]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.EzType, "[Ez_Type]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.MazadTime, "[Mazad_Time]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.MazadTimeR, "[Mazad_TimeR]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.MazadTimeRz, "[Mazad_TimeRz]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.SysActive, "[Sys_Active]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.EstehSaveMain, "[Esteh_Save_Main]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.EstehSave, "[Esteh_Save]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.GroupNumber, "[Grp_No]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.GroupTitle, "g.[Title]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.FixKar, "[Fix_Kar]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.IsUniq, "[Is_Uniq]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.PeldaviaPrsnt, "[Peldavia_Prsnt]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.SabetEz, "[Sabet_Ez]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.Grp1Number, "[Grp1_No]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.Grp1Title, "spgv1.[Value]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.Grp2Number, "[Grp2_No]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.Grp2Title, "spgv2.[Value]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.Grp3Number, "[Grp3_No]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.Grp3Title, "spgv3.[Value]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.Grp4Number, "[Grp4_No]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.Grp4Title, "spgv4.[Value]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.Grp5Number, "[Grp5_No]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.Grp5Title, "spgv5.[Value]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.KasrEsthType, "[Kasr_EsthType]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.HolidayKasrEsth, "[Holiday_KasrEsth]");
            DalnoroEmployeeBaseRepository.SortColumnNames.Add(NewEmployeeSortEnumeration.HolidayKasrBh, "[Holiday_KasrBh]");
        }

        #endregion /*  SortColumnNames  *



        #region Filter

        internal static string BuildEmployeeFilter(
          NewEmployeeFilter filter,
          bool DalnoroEmployee,
          string EmployeeAlias,
          string VSectionAlias,
          string EmpTypeAlias,
          string GradeAlias,
          string PositionAlias,
          string GroupAlias,
          string SpecialGroup1,
          string SpecialGroup2,
          string SpecialGroup3,
          string SpecialGroup4,
          string SpecialGroup5)
        {

            #region *  Built query  *

            var sbNewEmployeeFilter = new StringBuilder();

            if (filter != null)
            {

                #region *  Normalize text values  *

                filter.NameLike = filter.NameLike.PersianCharsToUnicode();
                filter.FamilyLike = filter.FamilyLike.PersianCharsToUnicode();
                filter.NameFamilyLike = filter.NameFamilyLike.PersianCharsToUnicode();
                filter.FamilyNameLike = filter.FamilyNameLike.PersianCharsToUnicode();
                filter.SectionTitle = filter.SectionTitle.PersianCharsToUnicode();
                filter.EmpTypeTitle = filter.EmpTypeTitle.PersianCharsToUnicode();
                filter.GradeTitle = filter.GradeTitle.PersianCharsToUnicode();
                filter.PositionTitle = filter.PositionTitle.PersianCharsToUnicode();
                filter.GroupTitle = filter.GroupTitle.PersianCharsToUnicode();
                filter.SpecialGroup1Value = filter.SpecialGroup1Value.PersianCharsToUnicode();
                filter.SpecialGroup2Value = filter.SpecialGroup2Value.PersianCharsToUnicode();
                filter.SpecialGroup3Value = filter.SpecialGroup3Value.PersianCharsToUnicode();
                filter.SpecialGroup4Value = filter.SpecialGroup4Value.PersianCharsToUnicode();
                filter.SpecialGroup5Value = filter.SpecialGroup5Value.PersianCharsToUnicode();
                filter.NationalId = filter.NationalId.PersianCharsToUnicode();
                filter.NationalIdLike = filter.NationalIdLike.PersianCharsToUnicode();

                #endregion /Normalize text values


                #region *  Search - Begin  *

                if (!DalnoroEmployee)
                {
                    if (AppSettings.HideNonCorpSections) sbNewEmployeeFilter.Append(" AND " + VSectionAlias + ".[NonCorp] = 0 ");
                    if (AppSettings.HideGuestEmployees) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Is_Mehman] =  0");
                }

                #region *  Employee  *

                if (filter.EmployeeNumbers.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Emp_No] IN  ( " + string.Join(", ", filter.EmployeeNumbers.Select(x => x.ToSqlValue())) + " )");
                if (filter.NotInEmployeeNumbers.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Emp_No] NOT IN  ( " + string.Join(", ", filter.NotInEmployeeNumbers.Select(x => x.ToSqlValue())) + " )");
                if (filter.EmployeeNumberLike.HasValue) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Emp_No] LIKE  N'%' + CAST(@EmployeeNumberLike AS NVARCHAR(20)) + N'%'");
                if (filter.PersonalNumbers.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Pers_No] IN  ( " + string.Join(", ", filter.PersonalNumbers.Select(x => x.ToSqlValue())) + " )");
                if (filter.PersonalNumberLike.HasValue) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Pers_No] LIKE  N'%' + CAST(@PersonalNumberLike AS NVARCHAR(20)) + N'%'");

                if (!string.IsNullOrEmpty(filter.NameLike)) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Name] LIKE  N'%' + @NameLike + N'%'");
                if (!string.IsNullOrEmpty(filter.FamilyLike)) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Family] LIKE  N'%' + @FamilyLike + N'%'");
                if (!string.IsNullOrEmpty(filter.NameFamilyLike)) sbNewEmployeeFilter.Append(" AND ( e.[Name] + ' ' + e.[Family] ) LIKE  N'%' + @NameFamilyLike + N'%'");
                if (!string.IsNullOrEmpty(filter.FamilyNameLike)) sbNewEmployeeFilter.Append(" AND ( e.[Family] + ' ' + e.[Name] ) LIKE  N'%' + @FamilyNameLike + N'%'");

                #endregion /Employee


                #region *  Date  *

                if (filter.EmpDateFrom.HasValue) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Emp_Date] >= @EmpDateFrom");
                if (filter.EmpDateTo.HasValue) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Emp_Date] <= @EmpDateTo");

                if (filter.EndDateHasValue != null)
                    if (filter.EndDateHasValue == false)
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[End_Date] IS NULL ");
                    else
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[End_Date]  IS NOT NULL ");

                if (filter.EndDateFrom.HasValue) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[End_Date] >= @EndDateFrom");
                if (filter.EndDateTo.HasValue) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[End_Date] <= @EndDateTo");

                #endregion /*  Date  *


                #region *  State  *

                if (filter.Gender.HasValue) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Gender] = @Gender");

                if (filter.IsCut.HasValue) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[IsCut] = @IsCut");

                if (filter.IsUniq.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Is_Uniq] IN @IsUniq");

                #endregion /State


                #region *  Section, EmpType, Grade  *

                if (filter.SectionNumbers.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Sec_No] IN  ( " + string.Join(", ", filter.SectionNumbers.Select(x => x.ToSqlValue())) + " )");

                if (!string.IsNullOrEmpty(filter.SectionTitle)) sbNewEmployeeFilter.Append(" AND " + VSectionAlias + ".[Title] LIKE  N'%' + @SectionTitle + N'%'");

                if (filter.EmpTypeNumbers.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Emp_Type] IN  ( " + string.Join(", ", filter.EmpTypeNumbers.Select(x => x.ToSqlValue())) + " )");

                if (filter.NotEmpTypeNumbers.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Emp_Type] NOT IN  ( " + string.Join(", ", filter.NotEmpTypeNumbers.Select(x => x.ToSqlValue())) + " )");

                if (!string.IsNullOrEmpty(filter.EmpTypeTitle)) sbNewEmployeeFilter.Append(" AND " + EmpTypeAlias + ".[Title] LIKE  N'%' + @EmpTypeTitle + N'%'");

                if (filter.GradeNumbers.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grade_No] IN  ( " + string.Join(", ", filter.GradeNumbers.Select(x => x.ToSqlValue())) + " )");

                if (!string.IsNullOrEmpty(filter.GradeTitle)) sbNewEmployeeFilter.Append(" AND " + GradeAlias + ".[Title] LIKE  N'%' + @GradeTitle + N'%'");

                #endregion /Section, EmpType, Grade


                #region *  Position, Group  *

                if (filter.PositionNumbers.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Pos_No] IN  ( " + string.Join(", ", filter.PositionNumbers.Select(x => x.ToSqlValue())) + " )");
                if (filter.PositionNumberIsNull.HasValue)
                    if (filter.PositionNumberIsNull.Value)
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Pos_No] IS NULL ");
                    else
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Pos_No]  IS NOT NULL ");

                if (!string.IsNullOrEmpty(filter.PositionTitle)) sbNewEmployeeFilter.Append(" AND " + PositionAlias + ".[Title] LIKE  N'%' + @PositionTitle + N'%'");

                if (filter.GroupNumbers.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp_No] IN  ( " + string.Join(", ", filter.GroupNumbers.Select(x => x.ToSqlValue())) + " )");
                if (filter.GroupNumberIsNull.HasValue)
                    if (filter.GroupNumberIsNull.Value)
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp_No] IS NULL ");
                    else
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp_No]  IS NOT NULL ");

                if (!string.IsNullOrEmpty(filter.GroupTitle)) sbNewEmployeeFilter.Append(" AND " + GroupAlias + ".[Title] LIKE  N'%' + @GroupTitle + N'%'");

                #endregion /Position, Group


                #region *  Branch, FixKar, SysActive  *

                if (filter.BranchCodes.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + VSectionAlias + ".[BranchCode] IN @BranchCodes");

                if (filter.FixKars.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Fix_Kar] IN @FixKars");

                if (filter.SysActive.HasValue) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Sys_Active] = @SysActive");

                #endregion /Branch, FixKar, SysActive


                #region *  Special groups  *

                if (filter.SpecialGroup1Ids.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp1_No] IN  ( " + string.Join(", ", filter.SpecialGroup1Ids.Select(x => x.ToSqlValue())) + " )");
                if (filter.SpecialGroup1IsNull.HasValue)
                    if (filter.SpecialGroup1IsNull.Value)
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp1_No] IS NULL ");
                    else
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp1_No]  IS NOT NULL ");

                if (!string.IsNullOrEmpty(filter.SpecialGroup1Value)) sbNewEmployeeFilter.Append(" AND " + SpecialGroup1 + ".[Value] LIKE  N'%' + @SpecialGroup1Value + N'%'");

                if (filter.SpecialGroup2Ids.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp2_No] IN  ( " + string.Join(", ", filter.SpecialGroup2Ids.Select(x => x.ToSqlValue())) + " )");
                if (filter.SpecialGroup2IsNull.HasValue)
                    if (filter.SpecialGroup2IsNull.Value)
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp2_No] IS NULL ");
                    else
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp2_No]  IS NOT NULL ");

                if (!string.IsNullOrEmpty(filter.SpecialGroup2Value)) sbNewEmployeeFilter.Append(" AND " + SpecialGroup2 + ".[Value] LIKE  N'%' + @SpecialGroup2Value + N'%'");

                if (filter.SpecialGroup3Ids.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp3_No] IN  ( " + string.Join(", ", filter.SpecialGroup3Ids.Select(x => x.ToSqlValue())) + " )");
                if (filter.SpecialGroup3IsNull.HasValue)
                    if (filter.SpecialGroup3IsNull.Value)
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp3_No] IS NULL ");
                    else
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp3_No]  IS NOT NULL ");

                if (!string.IsNullOrEmpty(filter.SpecialGroup3Value)) sbNewEmployeeFilter.Append(" AND " + SpecialGroup3 + ".[Value] LIKE  N'%' + @SpecialGroup3Value + N'%'");

                if (filter.SpecialGroup4Ids.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp4_No] IN  ( " + string.Join(", ", filter.SpecialGroup4Ids.Select(x => x.ToSqlValue())) + " )");
                if (filter.SpecialGroup4IsNull.HasValue)
                    if (filter.SpecialGroup4IsNull.Value)
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp4_No] IS NULL ");
                    else
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp4_No]  IS NOT NULL ");

                if (!string.IsNullOrEmpty(filter.SpecialGroup4Value)) sbNewEmployeeFilter.Append(" AND " + SpecialGroup4 + ".[Value] LIKE  N'%' + @SpecialGroup4Value + N'%'");

                if (filter.SpecialGroup5Ids.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp5_No] IN  ( " + string.Join(", ", filter.SpecialGroup5Ids.Select(x => x.ToSqlValue())) + " )");
                if (filter.SpecialGroup5IsNull.HasValue)
                    if (filter.SpecialGroup5IsNull.Value)
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp5_No] IS NULL ");
                    else
                        sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[Grp5_No]  IS NOT NULL ");

                if (!string.IsNullOrEmpty(filter.SpecialGroup5Value)) sbNewEmployeeFilter.Append(" AND " + SpecialGroup5 + ".[Value] LIKE  N'%' + @SpecialGroup5Value + N'%'");

                #endregion /Special groups


                #region *  NationalId, FloatingType  *

                if (!string.IsNullOrEmpty(filter.NationalId)) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[NationalId] = " + filter.NationalId.ToSqlValue());
                if (!string.IsNullOrEmpty(filter.NationalIdLike)) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[NationalId] LIKE  N'%' + @NationalIdLike + N'%'");

                if (filter.FloatingTypes.IsCollectionNotNullOrEmpty()) sbNewEmployeeFilter.Append(" AND " + EmployeeAlias + ".[FloatingType] IN  ( " + string.Join(", ", filter.FloatingTypes.Select(x => x.ToSqlValue())) + " )");

                #endregion /NationalId, FloatingType

                #endregion *  Search - End  *

            }

            #endregion /*  Built query  *

            return sbNewEmployeeFilter.ToString();
        }
        #endregion /*  Filter  */


        #region *  BatchInsert  *

        internal static void AddNewEmployeeParameters(NewDalnoroEmployee item)
        {
            item.Name = item.Name.PersianCharsToUnicode();
            item.Family = item.Family.PersianCharsToUnicode();
            item.NationalId = item.NationalId.PersianCharsToUnicode();
            item.MobileNumber = item.MobileNumber.PersianCharsToUnicode();
            item.Email = item.Email.PersianCharsToUnicode();
            item.Address = item.Address.PersianCharsToUnicode();
            item.Tel = item.Tel.PersianCharsToUnicode();
            item.Cut_Reason = item.Cut_Reason.PersianCharsToUnicode();
            item.UserDevicePassword = item.UserDevicePassword.PersianCharsToUnicode();
        }

        #endregion /*  BatchInsert  */

    }
}
