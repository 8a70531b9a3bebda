using Dalnoro.ServiceShared.Dto.Shared;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations SystemConfigRepository offers to its callers.
    /// </summary>
    public interface ISystemConfigRepository
    {
        NewSystemConfig Get();

        NewSharedShortMessageConfig GetShortMessageConfig();

        NewSystemConfigHoldingLogo GetHoldingLogo();

        void Update(NewSystemConfig entity);

        void UpdateLogo(NewSystemConfigHoldingLogo entity);
    }
}
