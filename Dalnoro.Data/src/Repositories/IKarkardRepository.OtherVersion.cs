using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// The monthly row's write commands; stays out: KarkardRepository.UpdateCommand.cs fills another version's
    /// update template (Code, NeededDuration... and ~60 Command* state constants that stand nowhere),
    /// not the 187-column Karkerd templates of KarkardBaseRepository, and no insert stands anywhere.
    /// </summary>
    public partial interface IKarkardRepository
    {
        string GetInsertCommand(NewCalculationEmployeeWorkData employeeWorkData);
        string GetUpdateCommand(NewCalculationEmployeeWorkData employeeWorkData);
    }
}
