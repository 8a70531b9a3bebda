/*
 * Builds one shared IMapper from ServiceMappingProfile in the static constructor and hands it to
 * every caller through MapperProvider.
 */
using AutoMapper;

namespace Dalnoro.Service.AutoMapper
{
    public class AutoMapperProvider
    {
		private static readonly IMapper mapperProvider;

		static AutoMapperProvider()
		{
			var config = new MapperConfiguration(cfg =>
			{
				cfg.AddProfile<ServiceMappingProfile>();     
			});

			mapperProvider = config.CreateMapper();
		}

		public static IMapper MapperProvider
		{
			get { return mapperProvider; }
		}
	}
}
