using Dalnoro.Service.AutoMapper;

namespace Dalnoro.Service
{
    /// <summary>
    /// Maps an object to another type through the service profile's mapper (AutoMapperProvider),
    /// as the operations write it: <c>entities.Map&lt;List&lt;Device&gt;, List&lt;DtoDevice&gt;&gt;()</c>
    /// or <c>entity.Map&lt;DtoMor_Mam&gt;()</c>.
    /// </summary>
    public static class MapExtensions
    {
        public static TDestination Map<TDestination>(this object source)
        {
            return AutoMapperProvider.MapperProvider.Map<TDestination>(source);
        }

        public static TDestination Map<TSource, TDestination>(this TSource source)
        {
            return AutoMapperProvider.MapperProvider.Map<TSource, TDestination>(source);
        }
    }
}
