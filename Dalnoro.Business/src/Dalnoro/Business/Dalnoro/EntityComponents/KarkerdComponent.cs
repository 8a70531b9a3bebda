/*
 * Holds the SQL command text used against the Karkerd table (one row per employee, Year and Month)
 * and the DailyWork table (one row per employee and Date), plus small fragments for assembling
 * filtered, grouped and ordered selects over Karkerd. Every template is a composite format string
 * whose numbered slots are filled positionally, so each argument arrives as finished SQL text and
 * slot numbers must line up exactly with the argument order. The insert and update templates for
 * the same table number their slots differently, so a value array built for one cannot be reused
 * for the other. The IsDirty flag at the end is the only state, read and set by Dispose.
 */
using Dalnoro.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// Component class for Karkerd
    /// </summary>
    public partial class KarkerdComponent : BaseComponent
    {
        /// <summary>
        /// Takes 196 positional values, {0} to {195}, one per listed column and in the same order;
        /// each "--" comment ends at its newline, which is why every value sits on its own line.
        /// This form also writes D1 to D31, InsertToPayRoll and BranchCode, which the update below
        /// never sets.
        /// </summary>
        private const string InsertKarkerdSql = @"
			INSERT INTO [Karkerd]	
	   	([Emp_No]						
	   	,[Pers_No]						
	   	,[Year]							
	   	,[Month]						
	   	,[Haftegi]						
	   	,[Shift1]						
	   	,[Shift2]						
	   	,[Shift3]						
	   	,[Peldavia_Prsnt]					
	   	,[Nowbat]						
	   	,[Abs_Days]						
	   	,[R_Mam1]						
	   	,[R_Mam2]						
	   	,[R_Mam3]						
	   	,[R_Mam4]						
	   	,[R_Mam5]						
	   	,[R_Mam6]						
	   	,[R_Bim]						
	   	,[R_Este]						
	   	,[R_Esth]						
	   	,[R_Bh1]						
	   	,[R_Bh2]						
	   	,[R_Bh3]						
	   	,[R_Bh4]						
	   	,[R_Za]							
	   	,[R_Tahs]						
	   	,[R_Tash]						
	   	,[R_Varz]						
	   	,[R_Ezd]						
	   	,[R_Fout]						
	   	,[R_Jan]						
	   	,[R_Tavafoghi]					
	   	,[R_HardWork]					
	   	,[R_Rasmi]						
	   	,[R2T_Bim]						
	   	,[R2T_Este]						
	   	,[R2T_Esth]						
	   	,[R2T_Bh1]						
	   	,[R2T_Bh2]						
	   	,[R2T_Bh3]						
	   	,[R2T_Bh4]						
	   	,[R2T_Za]						
	   	,[R2T_Tahs]						
	   	,[R2T_Tash]						
	   	,[R2T_Varz]						
	   	,[R2T_Ezd]						
	   	,[R2T_Fout]						
	   	,[R2T_Jan]						
	   	,[R2T_Tavafoghi]				
	   	,[R2T_HardWork]					
	   	,[R2T_Rasmi]					
	   	,[R_Bh_Off]						
	   	,[Tat_Rasmi]					
	   	,[Tatil]						
	   	,[Tat_Khas]						
	   	,[Tat_Shift]					
	   	,[S_Ma1]						
	   	,[S_Ma2]						
	   	,[S_Ma3]						
	   	,[S_Ma4]						
	   	,[S_Ma5]						
	   	,[S_Ma6]						
	   	,[S_Abs]						
	   	,[S_Sha]						
	   	,[S_Jan]						
	   	,[S_Tahs]						
	   	,[S_Este]						
	   	,[S_Bh1]						
	   	,[S_Bh2]						
	   	,[S_Bh3]						
	   	,[S_Var]						
	   	,[S_Ba1]						
	   	,[S_Ba2]						
	   	,[Takhir_S]						
	   	,[Adi]							
	   	,[TNakhales]					
	   	,[Total_W]						
	   	,[Shabkari]						
	   	,[Ezafe1]						
	   	,[Ez_Mazad]						
	   	,[Ezafe2]						
	   	,[EzafeM]						
	   	,[Ezafe_T]						
	   	,[Ezafe_S]						
	   	,[Ez_Pay]						
	   	,[Holiday_W]					
	   	,[Delay_Time]					
	   	,[Hurry_Time]					
	   	,[Lunch]						
	   	,[Diner]						
	   	,[Service]						
	   	,[Full_N]						
	   	,[Abs_2_Mor]					
	   	,[K_Inc_Work]					
	   	,[K_Jobran]						
	   	,[Counter1]						
	   	,[Counter2]						
	   	,[Counter3]						
	   	,[Counter4]						
	   	,[Counter5]						
	   	,[Counter6]						
	   	,[Counter7]						
	   	,[Counter8]						
	   	,[Counter9]						
	   	,[Timer1]						
	   	,[Timer2]						
	   	,[Timer3]						
	   	,[Timer4]						
	   	,[Timer5]						
	   	,[Timer6]						
	   	,[Timer7]						
	   	,[Timer8]						
	   	,[Timer9]						
	   	,[R_Not_Emp]					
	   	,[R_Mandeh]						
	   	,[Sec_No]						
	   	,[Grp_No]						
	   	,[Breakfast]					
	   	,[Prev_Ez]						
	   	,[Prev_Ez2]						
	   	,[After_Ez]						
	   	,[After_Ez2]					
	   	,[Ezafe_J]						
	   	,[InsertToPayRoll]				
	   	,[Abs2Null]						
	   	,[Mor2Null]						
	   	,[Ezafeh2Null]					
	   	,[ShiftHozoor]					
	   	,[EzHozoor]						
	   	,[DelayFloatingTime]			
	   	,[HurryFloatingTime]			
	   	,[NofRamezan]					
	   	,[NightHozoor]					
	   	,[DayHozoor]					
	   	,[NightMMS]						
	   	,[DayMMS]						
	   	,[TatilHozoor]					
	   	,[MorDayHozoor]					
	   	,[MamDayHozoor]					
	   	,[ShiftMMS]						
	   	,[EzMMS]						
	   	,[D1]							
	   	,[D2]							
	   	,[D3]							
	   	,[D4]							
	   	,[D5]							
	   	,[D6]							
	   	,[D7]							
	   	,[D8]							
	   	,[D9]							
	   	,[D10]							
	   	,[D11]							
	   	,[D12]							
	   	,[D13]							
	   	,[D14]							
	   	,[D15]							
	   	,[D16]							
	   	,[D17]							
	   	,[D18]							
	   	,[D19]							
	   	,[D20]							
	   	,[D21]							
	   	,[D22]							
	   	,[D23]							
	   	,[D24]							
	   	,[D25]							
	   	,[D26]							
	   	,[D27]							
	   	,[D28]							
	   	,[D29]							
	   	,[D30]							
	   	,[D31]							
	   	,[Exit_Time]					
	   	,[R2T_Abs]						
	   	,[R2T_Nakhales]					
	   	,[Mandeh]						
	   	,[R_Adi]						
	   	,[R_Holiday_W]					
	   	,[R_Shabkari]					
	   	,[R_Nowbat]						
	   	,[EzafeN]						
	   	,[Sum_Ezafe]					
	   	,[R_Bim1To30]					
	   	,[R_Za1To30]					
	   	,[MovajahDelay]					
	   	,[Ez2Terms]						
	   	,[Khales]						
	   	,[FMovajah]						
	   	,[Nof_FMovajah]					
	   	,[FMorTime]						
	   	,[Nof_FMor]						
	   	,[FMamTime]						
	   	,[Nof_FMam]						
	   	,[SDelayTime]					
	   	,[Nof_SDelay]					
	   	,[BranchCode]					
		)					
	   	VALUES					
	   	({0} --<Emp_No, int,>			
	   	,{1} -- <Pers_No, long,>			
	   	,{2} -- <Year, int,>			
	   	,{3} -- <Month, int,>			
	   	,{4} -- <Haftegi, smallint,>	
	   	,{5} -- <Shift1, smallint,>		
	   	,{6} -- <Shift2, smallint,>		
	   	,{7} -- <Shift3, smallint,>		
	   	,{8} -- <Peldavia_Prsnt, float,>	
	   	,{9} -- <Nowbat, int,>			
	   	,{10} -- <Abs_Days, int,>		
	   	,{11} -- <R_Mam1, int,>			
	   	,{12} -- <R_Mam2, int,>			
	   	,{13} -- <R_Mam3, int,>			
	   	,{14} -- <R_Mam4, int,>			
	   	,{15} -- <R_Mam5, int,>			
	   	,{16} -- <R_Mam6, int,>			
	   	,{17} -- <R_Bim, int,>			
	   	,{18} -- <R_Este, int,>			
	   	,{19} -- <R_Esth, int,>			
	   	,{20} -- <R_Bh1, int,>			
	   	,{21} -- <R_Bh2, int,>			
	   	,{22} -- <R_Bh3, int,>			
	   	,{23} -- <R_Bh4, int,>			
	   	,{24} -- <R_Za, int,>			
	   	,{25} -- <R_Tahs, int,>			
	   	,{26} -- <R_Tash, int,>			
	   	,{27} -- <R_Varz, int,>			
	   	,{28} -- <R_Ezd, int,>			
	   	,{29} -- <R_Fout, int,>			
	   	,{30} -- <R_Jan, int,>			
	   	,{31} -- <R_Tavafoghi, int,>	
	   	,{32} -- <R_HardWork, int,>		
	   	,{33} -- <R_Rasmi, int,>		
	   	,{34} -- <R2T_Bim, int,>		
	   	,{35} -- <R2T_Este, int,>		
	   	,{36} -- <R2T_Esth, int,>		
	   	,{37} -- <R2T_Bh1, int,>		
	   	,{38} -- <R2T_Bh2, int,>		
	   	,{39} -- <R2T_Bh3, int,>		
	   	,{40} -- <R2T_Bh4, int,>		
	   	,{41} -- <R2T_Za, int,>			
	   	,{42} -- <R2T_Tahs, int,>		
	   	,{43} -- <R2T_Tash, int,>		
	   	,{44} -- <R2T_Varz, int,>		
	   	,{45} -- <R2T_Ezd, int,>		
	   	,{46} -- <R2T_Fout, int,>		
	   	,{47} -- <R2T_Jan, int,>		
	   	,{48} -- <R2T_Tavafoghi, int,>	
	   	,{49} -- <R2T_HardWork, int,>	
	   	,{50} -- <R2T_Rasmi, int,>		
	   	,{51} -- <R_Bh_Off, int,>		
	   	,{52} -- <Tat_Rasmi, int,>		
	   	,{53} -- <Tatil, int,>			
	   	,{54} -- <Tat_Khas, int,>		
	   	,{55} -- <Tat_Shift, int,>		
	   	,{56} -- <S_Ma1, int,>			
	   	,{57} -- <S_Ma2, int,>			
	   	,{58} -- <S_Ma3, int,>			
	   	,{59} -- <S_Ma4, int,>			
	   	,{60} -- <S_Ma5, int,>			
	   	,{61} -- <S_Ma6, int,>			
	   	,{62} -- <S_Abs, int,>			
	   	,{63} -- <S_Sha, int,>			
	   	,{64} -- <S_Jan, int,>			
	   	,{65} -- <S_Tahs, int,>			
	   	,{66} -- <S_Este, int,>			
	   	,{67} -- <S_Bh1, int,>			
	   	,{68} -- <S_Bh2, int,>			
	   	,{69} -- <S_Bh3, int,>			
	   	,{70} -- <S_Var, int,>			
	   	,{71} -- <S_Ba1, int,>			
	   	,{72} -- <S_Ba2, int,>			
	   	,{73} -- <Takhir_S, int,>		
	   	,{74} -- <Adi, int,>			
	   	,{75} -- <TNakhales, int,>		
	   	,{76} -- <Total_W, int,>		
	   	,{77} -- <Shabkari, int,>		
	   	,{78} -- <Ezafe1, int,>			
	   	,{79} -- <Ez_Mazad, int,>		
	   	,{80} -- <Ezafe2, int,>			
	   	,{81} -- <EzafeM, int,>			
	   	,{82} -- <Ezafe_T, int,>		
	   	,{83} -- <Ezafe_S, int,>		
	   	,{84} -- <Ez_Pay, int,>			
	   	,{85} -- <Holiday_W, int,>		
	   	,{86} -- <Delay_Time, int,>		
	   	,{87} -- <Hurry_Time, int,>		
	   	,{88} -- <Lunch, int,>			
	   	,{89} -- <Diner, int,>			
	   	,{90} -- <Service, int,>		
	   	,{91} -- <Full_N, bit,>			
	   	,{92} -- <Abs_2_Mor, int,>		
	   	,{93} -- <K_Inc_Work, int,>		
	   	,{94} -- <K_Jobran, int,>		
	   	,{95} -- <Counter1, int,>		
	   	,{96} -- <Counter2, int,>		
	   	,{97} -- <Counter3, int,>		
	   	,{98} -- <Counter4, int,>		
	   	,{99} -- <Counter5, int,>		
	   	,{100} -- <Counter6, int,>		
	   	,{101} -- <Counter7, int,>		
	   	,{102} -- <Counter8, int,>		
	   	,{103} -- <Counter9, int,>		
	   	,{104} -- <Timer1, int,>		
	   	,{105} -- <Timer2, int,>		
	   	,{106} -- <Timer3, int,>		
	   	,{107} -- <Timer4, int,>		
	   	,{108} -- <Timer5, int,>		
	   	,{109} -- <Timer6, int,>		
	   	,{110} -- <Timer7, int,>		
	   	,{111} -- <Timer8, int,>		
	   	,{112} -- <Timer9, int,>		
	   	,{113} -- <R_Not_Emp, int,>		
	   	,{114} -- <R_Mandeh, int,>		
	   	,{115} -- <Sec_No, int,>		
	   	,{116} -- <Grp_No, smallint,>	
	   	,{117} -- <Breakfast, int,>		
	   	,{118} -- <Prev_Ez, int,>		
	   	,{119} -- <Prev_Ez2, int,>		
	   	,{120} -- <After_Ez, int,>		
	   	,{121} -- <After_Ez2, int,>		
	   	,{122} -- <Ezafe_J, int,>		
	   	,{123} -- <InsertToPayRoll, bit,>	
	   	,{124} -- <Abs2Null, int,>		
	   	,{125} -- <Mor2Null, int,>		
	   	,{126} -- <Ezafeh2Null, int,>	
	   	,{127} -- <ShiftHozoor, int,>	
	   	,{128} -- <EzHozoor, int,>		
	   	,{129} -- <DelayFloatingTime, int,>	
	   	,{130} -- <HurryFloatingTime, int,>	
	   	,{131} -- <NofRamezan, int,>	
	   	,{132} -- <NightHozoor, int,>	
	   	,{133} -- <DayHozoor, int,>		
	   	,{134} -- <NightMMS, int,>		
	   	,{135} -- <DayMMS, int,>		
	   	,{136} -- <TatilHozoor, int,>	
	   	,{137} -- <MorDayHozoor, int,>	
	   	,{138} -- <MamDayHozoor, int,>	
	   	,{139} -- <ShiftMMS, int,>		
	   	,{140} -- <EzMMS, int,>			
	   	,{141} -- <D1, int,>			
	   	,{142} -- <D2, int,>			
	   	,{143} -- <D3, int,>			
	   	,{144} -- <D4, int,>			
	   	,{145} -- <D5, int,>			
	   	,{146} -- <D6, int,>			
	   	,{147} -- <D7, int,>			
	   	,{148} -- <D8, int,>			
	   	,{149} -- <D9, int,>			
	   	,{150} -- <D10, int,>			
	   	,{151} -- <D11, int,>			
	   	,{152} -- <D12, int,>			
	   	,{153} -- <D13, int,>			
	   	,{154} -- <D14, int,>			
	   	,{155} -- <D15, int,>			
	   	,{156} -- <D16, int,>			
	   	,{157} -- <D17, int,>			
	   	,{158} -- <D18, int,>			
	   	,{159} -- <D19, int,>			
	   	,{160} -- <D20, int,>			
	   	,{161} -- <D21, int,>			
	   	,{162} -- <D22, int,>			
	   	,{163} -- <D23, int,>			
	   	,{164} -- <D24, int,>			
	   	,{165} -- <D25, int,>			
	   	,{166} -- <D26, int,>			
	   	,{167} -- <D27, int,>			
	   	,{168} -- <D28, int,>			
	   	,{169} -- <D29, int,>			
	   	,{170} -- <D30, int,>			
	   	,{171} -- <D31, int,>			
	   	,{172} -- <Exit_Time, int,>		
	   	,{173} -- <R2T_Abs, int,>		
	   	,{174} -- <R2T_Nakhales, int,>		
	   	,{175} -- <Mandeh, int,>		
	   	,{176} -- <R_Adi, int,>			
	   	,{177} -- <R_Holiday_W, int,>	
	   	,{178} -- <R_Shabkari, int,>	
	   	,{179} -- <R_Nowbat, int,>		
	   	,{180} -- <EzafeN, int,>		
	   	,{181} -- <Sum_Ezafe, int,>		
	   	,{182} -- <R_Bim1To30, int,>	
	   	,{183} -- <R_Za1To30, int,>		
	   	,{184} -- <MovajahDelay, int,>	
	   	,{185} -- <Ez2Terms, int,>		
	   	,{186} -- <Khales, int,>		
	   	,{187} -- <FMovajah, int,>		
	   	,{188} -- <Nof_FMovajah, byte,>	
	   	,{189} -- <FMorTime, int,>		
	   	,{190} -- <Nof_FMor, byte,>		
	   	,{191} -- <FMamTime, int,>		
	   	,{192} -- <Nof_FMam, byte,>		
	   	,{193} -- <SDelayTime, int,>	
	   	,{194} -- <Nof_SDelay, byte,>	
	   	,{195} -- <BranchCode, int,>	
	   	)	;						
			";


        /// <summary>
        /// Has 166 slots: {0} to {162} set columns and {163} to {165} pick the row by Emp_No, Year
        /// and Month. Slot numbers match the insert only up to {122} (Ezafe_J); the update then
        /// skips InsertToPayRoll, so Abs2Null..EzMMS shift down by one (insert {124} becomes
        /// {123}), and skips D1..D31, so Exit_Time..Nof_SDelay shift down by 32 (insert {172}
        /// becomes {140}). Emp_No is both set by {0} and matched by {163}, so passing different
        /// values there moves the row to another employee.
        /// </summary>
        private const string UpdateKarkerdSql = @"
			UPDATE [Karkerd]			
			SET [Emp_No] = 		{0}				
				,[Pers_No] = 	{1}				
				,[Year] = 		{2}				
				,[Month] = 		{3}				
				,[Haftegi] = 	{4}				
				,[Shift1] = 	{5}				
				,[Shift2] = 	{6}				
				,[Shift3] = 	{7}				
				,[Peldavia_Prsnt] = {8}				
				,[Nowbat] = 	{9}				
				,[Abs_Days] = 	{10}			
				,[R_Mam1] = 	{11}			
				,[R_Mam2] = 	{12}			
				,[R_Mam3] = 	{13}			
				,[R_Mam4] = 	{14}			
				,[R_Mam5] = 	{15}			
				,[R_Mam6] = 	{16}			
				,[R_Bim] = 		{17}			
				,[R_Este] = 	{18}			
				,[R_Esth] = 	{19}			
				,[R_Bh1] = 		{20}			
				,[R_Bh2] = 		{21}			
				,[R_Bh3] = 		{22}			
				,[R_Bh4] = 		{23}			
				,[R_Za] = 		{24}			
				,[R_Tahs] = 	{25}			
				,[R_Tash] = 	{26}			
				,[R_Varz] = 	{27}			
				,[R_Ezd] = 		{28}			
				,[R_Fout] = 	{29}			
				,[R_Jan] = 		{30}			
				,[R_Tavafoghi] ={31}			
				,[R_HardWork] =	{32}			
				,[R_Rasmi] = 	{33}			
				,[R2T_Bim] = 	{34}			
				,[R2T_Este] =	{35}			
				,[R2T_Esth] =	{36}			
				,[R2T_Bh1] = 	{37}			
				,[R2T_Bh2] = 	{38}			
				,[R2T_Bh3] = 	{39}			
				,[R2T_Bh4] = 	{40}			
				,[R2T_Za] = 	{41}			
				,[R2T_Tahs] =	{42}			
				,[R2T_Tash] =	{43}			
				,[R2T_Varz] =	{44}			
				,[R2T_Ezd] = 	{45}			
				,[R2T_Fout] =	{46}			
				,[R2T_Jan] = 	{47}			
				,[R2T_Tavafoghi] = 	{48}		
				,[R2T_HardWork] =	{49}		
				,[R2T_Rasmi] = 	{50}			
				,[R_Bh_Off] = 	{51}			
				,[Tat_Rasmi] = 	{52}			
				,[Tatil] = 		{53}			
				,[Tat_Khas] = 	{54}			
				,[Tat_Shift] = 	{55}			
				,[S_Ma1] = 		{56}			
				,[S_Ma2] = 		{57}			
				,[S_Ma3] = 		{58}			
				,[S_Ma4] = 		{59}			
				,[S_Ma5] = 		{60}			
				,[S_Ma6] = 		{61}			
				,[S_Abs] = 		{62}			
				,[S_Sha] = 		{63}			
				,[S_Jan] = 		{64}			
				,[S_Tahs] =		{65}			
				,[S_Este] =		{66}			
				,[S_Bh1] = 		{67}			
				,[S_Bh2] = 		{68}			
				,[S_Bh3] = 		{69}			
				,[S_Var] = 		{70}			
				,[S_Ba1] = 		{71}			
				,[S_Ba2] = 		{72}			
				,[Takhir_S] = 	{73}			
				,[Adi] = 		{74}			
				,[TNakhales] =	{75}			
				,[Total_W] = 	{76}			
				,[Shabkari] = 	{77}			
				,[Ezafe1] = 	{78}			
				,[Ez_Mazad] =	{79}			
				,[Ezafe2] = 	{80}			
				,[EzafeM] = 	{81}			
				,[Ezafe_T] =	{82}			
				,[Ezafe_S] =	{83}			
				,[Ez_Pay] = 	{84}			
				,[Holiday_W] = 	{85}			
				,[Delay_Time] = {86}			
				,[Hurry_Time] = {87}			
				,[Lunch] = 		{88}			
				,[Diner] = 		{89}			
				,[Service] = 	{90}			
				,[Full_N] = 	{91}			
				,[Abs_2_Mor] = 	{92}			
				,[K_Inc_Work] = {93}			
				,[K_Jobran] = 	{94}			
				,[Counter1] = 	{95}			
				,[Counter2] = 	{96}			
				,[Counter3] = 	{97}			
				,[Counter4] = 	{98}			
				,[Counter5] = 	{99}			
				,[Counter6] = 	{100}			
				,[Counter7] = 	{101}			
				,[Counter8] = 	{102}			
				,[Counter9] = 	{103}			
				,[Timer1] = 	{104}			
				,[Timer2] = 	{105}			
				,[Timer3] = 	{106}			
				,[Timer4] = 	{107}			
				,[Timer5] = 	{108}			
				,[Timer6] = 	{109}			
				,[Timer7] = 	{110}			
				,[Timer8] = 	{111}			
				,[Timer9] = 	{112}			
				,[R_Not_Emp] = 	{113}			
				,[R_Mandeh] =	{114}			
				,[Sec_No] = 	{115}			
				,[Grp_No] =		{116}			
				,[Breakfast] = 	{117}			
				,[Prev_Ez] = 	{118}			
				,[Prev_Ez2] =	{119}			
				,[After_Ez] =	{120}			
				,[After_Ez2] = 	{121}			
				,[Ezafe_J] = 	{122}			
				,[Abs2Null] =	{123}			
				,[Mor2Null] = 	{124}			
				,[Ezafeh2Null] ={125}			
				,[ShiftHozoor] ={126}			
				,[EzHozoor] = 	{127}			
				,[DelayFloatingTime] = 	{128}	
				,[HurryFloatingTime] = 	{129}	
				,[NofRamezan] = {130}			
				,[NightHozoor] ={131}			
				,[DayHozoor] = 	{132}			
				,[NightMMS] =	{133}			
				,[DayMMS] = 	{134}			
				,[TatilHozoor] = {135}			
				,[MorDayHozoor] ={136}			
				,[MamDayHozoor] ={137}			
				,[ShiftMMS] =	{138}			
				,[EzMMS] = 		{139}			
				,[Exit_Time] = 	{140}			
				,[R2T_Abs] = 	{141}			
				,[R2T_Nakhales] = 	{142}		
				,[Mandeh] =	{143}				
				,[R_Adi] = 	{144}				
				,[R_Holiday_W] = {145}			
				,[R_Shabkari] = {146}			
				,[R_Nowbat] = {147}				
				,[EzafeN] = {148}				
				,[Sum_Ezafe] = {149}			
				,[R_Bim1To30] = {150}			
				,[R_Za1To30] = {151}			
				,[MovajahDelay] = {152}			
				,[Ez2Terms] = {153}				
				,[Khales] = {154}				
	   	        ,[FMovajah] = {155}             
	   	        ,[Nof_FMovajah] = {156}         
	   	        ,[FMorTime] = {157}             
	   	        ,[Nof_FMor] = {158}             
	   	        ,[FMamTime] = {159}             
	   	        ,[Nof_FMam] = {160}             
	   	        ,[SDelayTime] = {161}           
	   	        ,[Nof_SDelay] = {162}           
			WHERE [Emp_No] = 	{163}			
					AND [Year] = {164}			
					AND [Month] = {165};		
			";

        /// <summary>
        /// Takes 126 values, {0} to {125}, matching the column list in order; Date is stored as an
        /// int and, with Emp_No, is the pair the update below matches on. The trailing "--"
        /// comments end at each newline, so each value must stay on its own line.
        /// </summary>
        private const string InsertDailyWorkSql = @"
			INSERT INTO [DailyWork]					
	   ([Emp_No]					
	   ,[Date]						
	   ,[DayAbsentState]			
	   ,[Shift_No]	
	   ,[Mor_Mam]	
	   ,[Card1]		
	   ,[Card2]		
	   ,[Card3]		
	   ,[Card4]		
	   ,[Card5]		
	   ,[Card6]		
	   ,[Card7]		
	   ,[Card8]		
	   ,[Card9]		
	   ,[Card10]	
	   ,[Card11]	
	   ,[Card12]	
	   ,[Card13]	
	   ,[Card14]	
	   ,[Card15]	
	   ,[Card16]	
	   ,[Card17]	
	   ,[Card18]	
	   ,[Card19]	
	   ,[Card20]	
	   ,[Card21]	
	   ,[Card22]	
	   ,[Card23]	
	   ,[Card24]	
	   ,[Status1]	
	   ,[Status2]	
	   ,[Status3]	
	   ,[Status4]	
	   ,[Status5]	
	   ,[Status6]	
	   ,[Status7]	
	   ,[Status8]	
	   ,[Status9]	
	   ,[Status10]	
	   ,[Status11]	
	   ,[Status12]	
	   ,[Status13]	
	   ,[Status14]	
	   ,[Status15]	
	   ,[Status16]	
	   ,[Status17]	
	   ,[Status18]	
	   ,[Status19]	
	   ,[Status20]	
	   ,[Status21]	
	   ,[Status22]	
	   ,[Status23]	
	   ,[Status24]	
	   ,[Holiday_w]	
	   ,[Shabkari]	
	   ,[Total_W]	
	   ,[TimeHozor]	
	   ,[S_Ma1]		
	   ,[S_Ma2]		
	   ,[S_Ma3]		
	   ,[S_Ma4]		
	   ,[S_Ma5]		
	   ,[S_Ma6]		
	   ,[S_Abs]		
	   ,[S_Sha]		
	   ,[S_Jan]		
	   ,[S_Tahs]	
	   ,[S_Este]	
	   ,[S_Bh1]		
	   ,[S_Bh2]		
	   ,[S_Bh3]		
	   ,[S_Var]		
	   ,[S_Ba1]		
	   ,[S_Ba2]		
	   ,[Ezafe1]	
	   ,[Ezafe2]	
	   ,[Prev_Ez]	
	   ,[Prev_Ez2]	
	   ,[After_Ez]	
	   ,[After_Ez2]	
	   ,[Takhir_S]	
	   ,[Abs_S]		
	   ,[Delay]		
	   ,[Hurry]		
	   ,[Absence]	
	   ,[MilkTime]	
	   ,[MilkTimeToEzafe]	
	   ,[DelayFloatingTime]	
	   ,[HurryFloatingTime]	
	   ,[IsRamezan]	
	   ,[Delay2Null]
	   ,[Hurry2Null]
	   ,[Mor2Null]	
	   ,[Ezafe2Null]
	   ,[Abs2Null]	
	   ,[Abs2Mor]	
	   ,[OverType]	
	   ,[OverTime]	
	   ,[PrevTime]	
	   ,[BainTime]	
	   ,[AfterTime]	
	   ,[DayHozoor]	
	   ,[NightHozoor]
	   ,[TotalHozoor]
	   ,[Counter1]	
	   ,[Counter2]	
	   ,[Counter3]	
	   ,[Counter4]	
	   ,[Counter5]	
	   ,[Counter6]	
	   ,[Counter7]	
	   ,[Counter8]	
	   ,[Counter9]	
	   ,[Timer1]	
	   ,[Timer2]	
	   ,[Timer3]	
	   ,[Timer4]	
	   ,[Timer5]	
	   ,[Timer6]	
	   ,[Timer7]	
	   ,[Timer8]	
	   ,[Timer9]	
	   ,[MovajahDelay]	
	   ,[SHoz]	
	   ,[FMojTime]	
	   ,[BranchCode]	
		)				
		 VALUES			
	  ({0} -- <Emp_No, int,>
	  ,{1} -- <Date, int,>	
	  ,{2} -- <DayAbsentState, int,>
	  ,{3} -- <Shift_No, smallint,>	
	  ,{4} -- <Mor_Mam, smallint,>	
	  ,{5} -- <Card1, int,>	
	  ,{6} -- <Card2, int,>	
	  ,{7} -- <Card3, int,>	
	  ,{8} -- <Card4, int,>	
	  ,{9} -- <Card5, int,>	
	  ,{10} -- <Card6, int,>	
	  ,{11} -- <Card7, int,>	
	  ,{12} -- <Card8, int,>	
	  ,{13} -- <Card9, int,>	
	  ,{14} -- <Card10, int,>	
	  ,{15} -- <Card11, int,>	
	  ,{16} -- <Card12, int,>	
	  ,{17} -- <Card13, int,>	
	  ,{18} -- <Card14, int,>	
	  ,{19} -- <Card15, int,>	
	  ,{20} -- <Card16, int,>	
	  ,{21} -- <Card17, int,>	
	  ,{22} -- <Card18, int,>	
	  ,{23} -- <Card19, int,>	
	  ,{24} -- <Card20, int,>	
	  ,{25} -- <Card21, int,>	
	  ,{26} -- <Card22, int,>	
	  ,{27} -- <Card23, int,>	
	  ,{28} -- <Card24, int,>	
	  ,{29} -- <Status1, smallint,>	
	  ,{30} -- <Status2, smallint,>	
	  ,{31} -- <Status3, smallint,>	
	  ,{32} -- <Status4, smallint,>	
	  ,{33} -- <Status5, smallint,>	
	  ,{34} -- <Status6, smallint,>	
	  ,{35} -- <Status7, smallint,>	
	  ,{36} -- <Status8, smallint,>	
	  ,{37} -- <Status9, smallint,>	
	  ,{38} -- <Status10, smallint,>
	  ,{39} -- <Status11, smallint,>
	  ,{40} -- <Status12, smallint,>
	  ,{41} -- <Status13, smallint,>
	  ,{42} -- <Status14, smallint,>
	  ,{43} -- <Status15, smallint,>
	  ,{44} -- <Status16, smallint,>
	  ,{45} -- <Status17, smallint,>
	  ,{46} -- <Status18, smallint,>
	  ,{47} -- <Status19, smallint,>
	  ,{48} -- <Status20, smallint,>
	  ,{49} -- <Status21, smallint,>
	  ,{50} -- <Status22, smallint,>
	  ,{51} -- <Status23, smallint,>
	  ,{52} -- <Status24, smallint,>
	  ,{53} -- <Holiday_w, int,>
	  ,{54} -- <Shabkari, int,>	
	  ,{55} -- <Total_W, int,>	
	  ,{56} -- <TimeHozor, int,>
	  ,{57} -- <S_Ma1, int,>	
	  ,{58} -- <S_Ma2, int,>	
	  ,{59} -- <S_Ma3, int,>	
	  ,{60} -- <S_Ma4, int,>	
	  ,{61} -- <S_Ma5, int,>	
	  ,{62} -- <S_Ma6, int,>	
	  ,{63} -- <S_Abs, int,>	
	  ,{64} -- <S_Sha, int,>	
	  ,{65} -- <S_Jan, int,>	
	  ,{66} -- <S_Tahs, int,>	
	  ,{67} -- <S_Este, int,>	
	  ,{68} -- <S_Bh1, int,>	
	  ,{69} -- <S_Bh2, int,>	
	  ,{70} -- <S_Bh3, int,>	
	  ,{71} -- <S_Var, int,>	
	  ,{72} -- <S_Ba1, int,>	
	  ,{73} -- <S_Ba2, int,>	
	  ,{74} -- <Ezafe1, int,>	
	  ,{75} -- <Ezafe2, int,>	
	  ,{76} -- <Prev_Ez, int,>	
	  ,{77} -- <Prev_Ez2, int,>	
	  ,{78} -- <After_Ez, int,>	
	  ,{79} -- <After_Ez2, int,>
	  ,{80} -- <Takhir_S, int,>	
	  ,{81} -- <Abs_S, int,>	
	  ,{82} -- <Delay, int,>	
	  ,{83} -- <Hurry, int,>	
	  ,{84} -- <Absence, int,>	
	  ,{85} -- <MilkTime, int,>	
	  ,{86} -- <MilkTimeToEzafe, int,>		
	  ,{87} -- <DelayFloatingTime, int,>	
	  ,{88} -- <HurryFloatingTime, int,>	
	  ,{89} -- <IsRamezan, bit,>	
	  ,{90} -- <Delay2Null, bit,>	
	  ,{91} -- <Hurry2Null, bit,>	
	  ,{92} -- <Mor2Null, bit,>		
	  ,{93} -- <Ezafe2Null, bit,>	
	  ,{94} -- <Abs2Null, bit,>		
	  ,{95} -- <Abs2Mor, int,>		
	  ,{96} -- <OverType, smallint,>
	  ,{97} -- <OverTime, int,>		
	  ,{98} -- <PrevTime, int,>		
	  ,{99} -- <BainTime, int,>		
	  ,{100} -- <AfterTime, int,>	
	  ,{101} -- <DayHozoor, int,>	
	  ,{102} -- <NightHozoor, int,>	
	  ,{103} -- <TotalHozoor, int,>	
	  ,{104} -- <Counter1, int,>
	  ,{105} -- <Counter2, int,>
	  ,{106} -- <Counter3, int,>
	  ,{107} -- <Counter4, int,>
	  ,{108} -- <Counter5, int,>
	  ,{109} -- <Counter6, int,>
	  ,{110} -- <Counter7, int,>
	  ,{111} -- <Counter8, int,>
	  ,{112} -- <Counter9, int,>
	  ,{113} -- <Timer1, int,>	
	  ,{114} -- <Timer2, int,>	
	  ,{115} -- <Timer3, int,>	
	  ,{116} -- <Timer4, int,>	
	  ,{117} -- <Timer5, int,>	
	  ,{118} -- <Timer6, int,>	
	  ,{119} -- <Timer7, int,>	
	  ,{120} -- <Timer8, int,>	
	  ,{121} -- <Timer9, int,>	
	  ,{122} -- <MovajahDelay, int,>	
	  ,{123} -- <SHoz, int,>	
	  ,{124} -- <FMojTime, int,>	
	  ,{125} -- <BranchCode, int,>	
	  )	;					
			";

        /// <summary>
        /// Sets every column of the insert except Emp_No, Date and BranchCode, so slot numbers run
        /// two lower than the insert's: DayAbsentState is insert {2} but here {0}, Card1 is {5}
        /// there and {3} here, FMojTime is {124} there and {122} here. Slots {123} and {124} hold
        /// the Emp_No and Date that select the row.
        /// </summary>
        private const string UpdateDailyWorkSql = @"
			UPDATE [DailyWork]			
	   SET
	   [DayAbsentState] = 	{0} 
	  ,[Shift_No] = {1} 
	  ,[Mor_Mam] = 	{2} 
	  ,[Card1] = 	{3} 
	  ,[Card2] = 	{4} 
	  ,[Card3] = 	{5} 
	  ,[Card4] = 	{6} 
	  ,[Card5] = 	{7} 
	  ,[Card6] = 	{8}
	  ,[Card7] = 	{9}
	  ,[Card8] = 	{10}
	  ,[Card9] = 	{11}
	  ,[Card10] = 	{12}
	  ,[Card11] = 	{13}
	  ,[Card12] = 	{14}
	  ,[Card13] = 	{15}
	  ,[Card14] = 	{16}
	  ,[Card15] = 	{17}
	  ,[Card16] = 	{18}
	  ,[Card17] = 	{19}
	  ,[Card18] = 	{20}
	  ,[Card19] = 	{21}
	  ,[Card20] = 	{22}
	  ,[Card21] = 	{23}
	  ,[Card22] = 	{24}
	  ,[Card23] = 	{25}
	  ,[Card24] = 	{26}
	  ,[Status1] = 	{27}
	  ,[Status2] = 	{28}
	  ,[Status3] = 	{29}
	  ,[Status4] = 	{30}
	  ,[Status5] = 	{31}
	  ,[Status6] = 	{32}
	  ,[Status7] = 	{33}
	  ,[Status8] = 	{34}
	  ,[Status9] = 	{35}
	  ,[Status10] = {36}
	  ,[Status11] = {37}
	  ,[Status12] = {38}
	  ,[Status13] = {39}
	  ,[Status14] = {40}
	  ,[Status15] = {41}
	  ,[Status16] = {42}
	  ,[Status17] = {43}
	  ,[Status18] = {44}
	  ,[Status19] = {45}
	  ,[Status20] = {46}
	  ,[Status21] = {47}
	  ,[Status22] = {48}
	  ,[Status23] = {49}
	  ,[Status24] = {50}
	  ,[Holiday_w] ={51}
	  ,[Shabkari] = {52}
	  ,[Total_W] = 	{53}
	  ,[TimeHozor] ={54}
	  ,[S_Ma1] = 	{55}
	  ,[S_Ma2] = 	{56}
	  ,[S_Ma3] = 	{57}
	  ,[S_Ma4] = 	{58}
	  ,[S_Ma5] = 	{59}
	  ,[S_Ma6] = 	{60}
	  ,[S_Abs] = 	{61}
	  ,[S_Sha] = 	{62}
	  ,[S_Jan] = 	{63}
	  ,[S_Tahs] = 	{64}
	  ,[S_Este] = 	{65}
	  ,[S_Bh1] = 	{66}
	  ,[S_Bh2] = 	{67}
	  ,[S_Bh3] = 	{68}
	  ,[S_Var] = 	{69}
	  ,[S_Ba1] = 	{70}
	  ,[S_Ba2] = 	{71}
	  ,[Ezafe1] =	{72}
	  ,[Ezafe2] =	{73}
	  ,[Prev_Ez] = 	{74}
	  ,[Prev_Ez2] = {75}
	  ,[After_Ez] = {76}
	  ,[After_Ez2] ={77}
	  ,[Takhir_S] = {78}
	  ,[Abs_S] = 	{79}
	  ,[Delay] = 	{80}
	  ,[Hurry] = 	{81}
	  ,[Absence] = 	{82}
	  ,[MilkTime] = {83}
	  ,[MilkTimeToEzafe] = 	{84}
	  ,[DelayFloatingTime] ={85}
	  ,[HurryFloatingTime] ={86}
	  ,[IsRamezan] = 	{87}
	  ,[Delay2Null] = 	{88}
	  ,[Hurry2Null] = 	{89}
	  ,[Mor2Null] = 	{90}
	  ,[Ezafe2Null] = 	{91}
	  ,[Abs2Null] = 	{92}
	  ,[Abs2Mor] = 		{93}
	  ,[OverType] = 	{94}
	  ,[OverTime] = 	{95}
	  ,[PrevTime] = 	{96}
	  ,[BainTime] = 	{97}
	  ,[AfterTime] =	{98}
	  ,[DayHozoor] =	{99}
	  ,[NightHozoor] = 	{100}
	  ,[TotalHozoor] = 	{101}
	  ,[Counter1] =		{102}
	  ,[Counter2] =		{103}
	  ,[Counter3] =		{104}
	  ,[Counter4] =		{105}
	  ,[Counter5] =		{106}
	  ,[Counter6] =		{107}
	  ,[Counter7] =		{108}
	  ,[Counter8] =		{109}
	  ,[Counter9] =		{110}
	  ,[Timer1] = 		{111}
	  ,[Timer2] = 		{112}
	  ,[Timer3] = 		{113}
	  ,[Timer4] = 		{114}
	  ,[Timer5] = 		{115}
	  ,[Timer6] = 		{116}
	  ,[Timer7] = 		{117}
	  ,[Timer8] = 		{118}
	  ,[Timer9] = 		{119}
	  ,[MovajahDelay] = {120}
	  ,[SHoz] =         {121}
	  ,[FMojTime] =     {122}
		 WHERE [Emp_No] =	{123}	
			 AND [Date] = 	{124}; 	
		";

        /// <summary>
        /// {0} is an entire SET list written by the caller, for example "[Lunch] = 3, [Diner] = 2",
        /// and must not be empty or the statement is invalid. The row is chosen by Emp_No, Year and
        /// Month exactly as in the full update, so only the named columns change.
        /// </summary>
        private const string UpdateKarkerdFieldsSql = @"
			UPDATE [Karkerd]			
			SET				
				{0}										
			WHERE  	[Emp_No] = 			{1}			
						AND [Year] = 		{2}			
						AND [Month] = 		{3};		
		";


        #region <Searching> Sql

        #region Group Searching Sql

        /// <summary>
        /// Month bounds {1} and {2} are inclusive and compare Year*100+Month, which keeps months in
        /// calendar order because Month stays below 100: year 5 month 12 gives 512 and year 6 month
        /// 1 gives 601, so a range from 510 to 602 spans the year change. {3} is the expression
        /// tested against the comma-separated list {4}. {5} and {6} follow the WHERE clause, so
        /// they can carry extra AND conditions or GROUP BY and ORDER BY text. The inner join drops
        /// any Karkerd row whose Emp_No has no row in the employee view.
        /// </summary>
        private const string SelectKarkerdJoinTemplate = @"
SELECT {0}								
FROM	dbo.Karkerd AS k INNER JOIN dbo.dalnoro_emp_vwEmployeeCurrentState AS e	
					ON k.Emp_No = e.Emp_No					
WHERE	k.[Year] * 100 + k.[Month] >= {1}								
		AND	k.[Year] * 100 + k.[Month] <= {2}								
		AND {3} IN ({4})									
{5}									
{6}									
";

        #endregion

        #region Select Sql

        /// <summary>
        /// Qualifies a column name with the alias e that the join template gives the employee view,
        /// so it only works inside that template.
        /// </summary>
        private const string EmployeeFieldFormat = "e.{0}";
        /// <summary>
        /// Starts with a comma so it can follow an existing select item; the fixed alias
        /// FieldNumber means at most one such column can appear in a single select.
        /// </summary>
        private const string FieldNumberColumnFormat = " ,e.{0} AS FieldNumber";
        /// <summary>
        /// {0} is the aggregate function name, {1} the Karkerd column and {2} the output alias:
        /// with SUM, Lunch and Lunch it yields dbo.Min2Time(SUM(dbo.Time2Min(k.Lunch))) AS Lunch.
        /// dbo.Time2Min is applied to each row before aggregating and dbo.Min2Time to the aggregate
        /// result.
        /// </summary>
        private const string MinTimeAggregateFormat = "dbo.Min2Time({0}(dbo.Time2Min(k.{1}))) AS {2}";
        /// <summary>
        /// Plain aggregate over a Karkerd column with no conversion; AVG, Adi and Adi yield
        /// AVG(k.Adi) AS Adi.
        /// </summary>
        private const string AggregateColumnFormat = "{0}(k.{1}) AS {2}";
        /// <summary>
        /// Same shape as the general aggregate but fixed to MAX, so it takes only the column {0}
        /// and alias {1}.
        /// </summary>
        private const string MaxColumnFormat = "MAX(k.{0}) AS {1}";

        #endregion

        #region Other Select Sqls

        /// <summary>
        /// The comma-led forms append Year and Month after an existing select list; the plain forms
        /// below start a list, such as after the GROUP BY or ORDER BY prefixes.
        /// </summary>
        private const string YearMonthColumnsWithCommaPrefix = ", k.[Year], k.[Month]";
        private const string YearColumnWithCommaPrefix = ", k.[Year]";
        private const string YearMonthColumns = "k.[Year], k.[Month]";
        private const string YearColumn = "k.[Year]";
        /// <summary>
        /// The trailing space lets a column list be appended directly, for example GroupByClause +
        /// YearMonthColumns gives GROUP BY k.[Year], k.[Month].
        /// </summary>
        private const string GroupByClause = "GROUP BY ";
        private const string OrderByClause = "ORDER BY ";

        #endregion

        #region Where Sqls

        /// <summary>
        /// Places % wildcards on both sides of {1}, with {0} and {2} framing it; with a quote mark
        /// as {0} and {2} and abc as {1} it gives '%abc%', a LIKE pattern matching abc anywhere.
        /// </summary>
        private const string ContainsLikeFormat = "{0}%{1}%{2}";
        /// <summary>
        /// Puts a single % between the two parts, so with 'abc as {0} and a closing quote as {1} it
        /// gives 'abc%', which matches values that start with abc.
        /// </summary>
        private const string KeyFormat = "{0}%{1}";

        #endregion

        #endregion

        #region Calander Data Grid Sql

        /// <summary>
        /// Returns the 31 day columns of each Karkerd row for the employees listed in {2} and the
        /// inclusive Year*100+Month range {0} to {1}. The ORDER BY keeps each employee's months
        /// consecutive and ascending, so a reader can walk the rows in one pass; months shorter
        /// than 31 days still return all 31 columns.
        /// </summary>
        private const string SelectDailyDaysSql =
@"
 SELECT Emp_No, Year, Month, 
	D1, D2, D3, D4, D5, D6, D7, D8, D9, D10,				
	D11, D12, D13, D14, D15, D16, D17, D18, D19, D20,		
	D21, D22, D23, D24, D25, D26, D27, D28, D29, D30, D31	
FROM	dbo.Karkerd							
WHERE	[Year] * 100 + [Month] >= {0}						
		AND	[Year] * 100 + [Month] <= {1}					
		AND Emp_No IN ({2})								
ORDER BY Emp_No, [Year],  [Month]							
";


        #endregion

        #region <Calculation> SQL'S

        #region Wage SQL

        #region Select SQL

        /// <summary>
        /// Matches exactly one month, since {1} is compared with = against Year*100+Month (year 5
        /// month 3 needs 503). Emp_No is always the first column, ahead of the caller's list {0}.
        /// {3} follows the IN list directly, so the " AND ..." fragments below fit there, and {4}
        /// comes last, where the ORDER BY formats fit.
        /// </summary>
        private const string SelectKarkerdColumnsSql =
@"
	SELECT Emp_No, {0}							
	FROM	dbo.Karkerd 						
	WHERE	[Year] * 100 + [Month] = {1}		
		AND Emp_No IN ({2})						
		{3}										
		{4}										
";

        #endregion

        #region Footer SQL's


        /// <summary>
        /// {0} may be one column or a comma list; it is inserted as given.
        /// </summary>
        private const string OrderByFormat = "ORDER BY {0}";
        /// <summary>
        /// DESC applies only to the last item of {0}: with "a, b" the result sorts a ascending and
        /// b descending.
        /// </summary>
        private const string OrderByDescFormat = "ORDER BY {0} DESC";

        #endregion

        #region BETWEEN SQL's

        /// <summary>
        /// Each fragment begins with a space and AND, so it attaches to an existing WHERE condition
        /// with no separator; AndEqualsFormat with Adi and 5 gives " AND Adi = 5".
        /// </summary>
        private const string AndEqualsFormat = " AND {0} = {1}";
        private const string AndGreaterOrEqualFormat = " AND {0} >= {1}";
        private const string AndLessOrEqualFormat = " AND {0} <= {1}";
        /// <summary>
        /// Uses {0} twice and includes both ends: Adi, 10 and 20 give " AND Adi &gt;= 10 AND Adi
        /// &lt;= 20". If {1} exceeds {2} no row can match.
        /// </summary>
        private const string AndBetweenFormat = " AND {0} >= {1} AND {0} <= {2}";
        #endregion

        #endregion

        #region Private Members

        /// <summary>
        /// Starts false and is set by Dispose before base.Dispose runs; once true, every later or
        /// re-entrant Dispose call returns at once, so the base cleanup runs at most once per
        /// instance.
        /// </summary>
        private bool IsDirty = false;

        #endregion

        #endregion

    }
}
