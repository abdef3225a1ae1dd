/*
 * Declares the AutoMapper maps that the app services use: entity to DTO for output, input DTO to
 * new entity on create, and the close DTO onto an existing record.
 */
using AutoMapper;
using Zalvotia.Ics.HighFormwork.Clients;
using Zalvotia.Ics.HighFormwork.Clients.Dtos;
using Zalvotia.Ics.HighFormwork.Records;
using Zalvotia.Ics.HighFormwork.Records.Dtos;

namespace Zalvotia.Ics.HighFormwork;

public class HighFormworkApplicationAutoMapperProfile : Profile
{
    public HighFormworkApplicationAutoMapperProfile()
    {
        CreateMap<HighFormworkClient, HighFormworkClientDto>();
        CreateMap<CreateUpdateHighFormworkClientDto, HighFormworkClient>();
        CreateMap<HighFormworkRecord, HighFormworkRecordDto>();
        CreateMap<CreateUpdateHighFormworkRecordDto, HighFormworkRecord>();
        // This map is applied to a stored record, so only the fields named in the close DTO are
        // overwritten, and Id and ClientId stay as they were.
        CreateMap<CloseHighFormworkRecordDto, HighFormworkRecord>();
    }
}
