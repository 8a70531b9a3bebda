/*
 * Forwards person list, count, add, edit and delete requests from the web layer to the resource
 * information service client, with a blocking and an async form of most operations. View models
 * are turned into DTOs by AutoMapper before add and edit, and list results are mapped back to view
 * models only by the blocking list and national-id lookups. Each call catches any exception, hands
 * it to TranslateFault and, if that returns, yields a fallback value instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Web.Models.ViewModels;

namespace Dalnoro.Web.Assets.ClientsServices;

/// <summary>
/// Both dependencies come in through the primary constructor, and TranslateFault comes from
/// BaseService.
/// </summary>
public class PersonService(IMapper mapper, ResourceInformationServiceClient resourceInformationServiceClient) : BaseService
{
    #region Person

    /// <summary>
    /// The filter, page and sorts pass through to the client unchanged; only the result is
    /// converted to view models.
    /// </summary>
    public List<PersonViewModel> PersonGetList(PersonFilter filter, CurrentPageInfo pageInfo, List<SortInfo<PersonSortEnumeration>> sorts)
    {
        
        try
        {
            var res = resourceInformationServiceClient.PersonGetList(filter, pageInfo, sorts);
            return mapper.Map<List<DtoPerson>, List<PersonViewModel>>(res);
        }
        catch (Exception exp) { TranslateFault(exp); return new List<PersonViewModel>(); }
    }
    /// <summary>
    /// Unlike PersonGetList, this returns the service DTOs without mapping them to view models.
    /// </summary>
    public async Task<List<DtoPerson>> PersonGetListAsync(PersonFilter filter, CurrentPageInfo pageInfo,
        List<SortInfo<PersonSortEnumeration>> sorts)
    {
        try
        {
            return await resourceInformationServiceClient.PersonGetListAsync(filter, pageInfo, sorts);
        }
        catch (Exception exp)
        {
            TranslateFault(exp);
            return new List<DtoPerson>();
        }
    }
    public PersonViewModel PersonGetByNationalid(string nationalId)
    {
        try
        {
            // Matches on a single national id with no page info and no sorts, then keeps the first
            // result. If nothing matches, a null person goes to the mapper.
            var person = resourceInformationServiceClient.PersonGetList(new PersonFilter() { NationalIds = [nationalId] }, null, [])
                                                                         .FirstOrDefault();
            return mapper.Map<DtoPerson, PersonViewModel>(person);
        }
        catch (Exception exp) { TranslateFault(exp); return new PersonViewModel(); }
    }

    public DtoPerson PersonAdd(PersonViewModel entity)
    {
        try
        {
            // Mapping happens inside the try, so a mapping failure takes the same fallback path as
            // a service failure.
            var data = mapper.Map<PersonViewModel, DtoPerson>(entity);
            return resourceInformationServiceClient.PersonAdd(data);
        }
        catch (Exception exp) { TranslateFault(exp); return new DtoPerson(); }
    }

    public async Task<DtoPerson> PersonAddAsync(PersonViewModel entity)
    {
        try
        {
            var data = mapper.Map<PersonViewModel, DtoPerson>(entity);
            return await resourceInformationServiceClient.PersonAddAsync(data);
        }
        catch (Exception exp) { TranslateFault(exp); return new DtoPerson(); }
    }
    public int PersonGetCount(PersonFilter filter)
    {
        // A failure yields 0, which callers cannot tell apart from an empty match.
        try { return resourceInformationServiceClient.PersonGetCount(filter); }
        catch (Exception exp) { TranslateFault(exp); return 0; }
    }

    public async Task<int> PersonGetCountAsync(PersonFilter filter) 
    {
        try { return await resourceInformationServiceClient.PersonGetCountAsync(filter); }
        catch (Exception exp) { TranslateFault(exp); return 0; }
    }
    public bool PersonEdit(PersonViewModel entity)
    {
        try
        {
            var data = mapper.Map<PersonViewModel, DtoPerson>(entity);
            // False comes both from the service and from a caught failure.
            return resourceInformationServiceClient.PersonEdit(data);
        }
        catch (Exception exp) { TranslateFault(exp); return false; }
    }

    public async Task<bool> PersonEditAsync(PersonViewModel entity)
    {
        try
        {
            var data = mapper.Map<PersonViewModel, DtoPerson>(entity);
            return await resourceInformationServiceClient.PersonEditAsync(data);
        }
        catch (Exception exp) { TranslateFault(exp); return false; }
    }
    public bool PersonDelete(string id)
    {
        // The id is passed through as given, and false covers both a refused delete and a failure.
        try { return resourceInformationServiceClient.PersonDelete(id); }
        catch (Exception exp) { TranslateFault(exp); return false; }
    }
    public async Task<bool> PersonDeleteAsync(string id)
    {
        try { return await resourceInformationServiceClient.PersonDeleteAsync(id); }
        catch (Exception exp) { TranslateFault(exp); return false; }
    }
    #endregion
}
