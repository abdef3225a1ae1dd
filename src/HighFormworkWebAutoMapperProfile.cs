using AutoMapper;
using Zalvotia.Ics.HighFormwork.Clients.Dtos;
using Zalvotia.Ics.HighFormwork.Records.Dtos;
using Zalvotia.Ics.HighFormwork.Web.Pages.Clients.HighFormworkClient.ViewModels;
using Zalvotia.Ics.HighFormwork.Web.Pages.Clients.HighFormworkClientNode.ViewModels;
using Zalvotia.Ics.HighFormwork.Web.Pages.Records.HighFormworkRecord.ViewModels;

namespace Zalvotia.Ics.HighFormwork.Web;

/// <summary>
/// Maps between service DTOs and page view models in both directions, so edit forms are filled from
/// DTOs and posted forms become create/update inputs.
/// </summary>
public class HighFormworkWebAutoMapperProfile : Profile
{
    public HighFormworkWebAutoMapperProfile()
    {
        //Define your AutoMapper configuration here for the Web project.
        CreateMap<HighFormworkRecordDto, CreateEditHighFormworkRecordViewModel>();
        // Input Mapping (ViewModel to Input)
        CreateMap<CreateEditHighFormworkRecordViewModel, CreateUpdateHighFormworkRecordDto>();
        // Client pages use the same pair of maps: DTO to view model for display, view model to
        // input for saving.
        CreateMap<HighFormworkClientDto, CreateEditHighFormworkClientViewModel>();
        // Input Mapping (ViewModel to Input)
        CreateMap<CreateEditHighFormworkClientViewModel, CreateUpdateHighFormworkClientDto>();
        CreateMap<HighFormworkClientNodeDto, CreateEditHighFormworkClientNodeViewModel>();
        // Input Mapping (ViewModel to Input)
        CreateMap<CreateEditHighFormworkClientNodeViewModel, CreateUpdateHighFormworkClientNodeDto>();
        // Close form is loaded from the record DTO and posted back as a separate close input.
        CreateMap<HighFormworkRecordDto, CloseHighFormworkRecordViewModel>();
        // Input Mapping (ViewModel to Input)
        CreateMap<CloseHighFormworkRecordViewModel, CloseHighFormworkRecordDto>();
    }
}
