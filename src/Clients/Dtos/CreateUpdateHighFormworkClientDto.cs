/*
 * Input for creating a client; AutoMapper copies its name and remark onto a new
 * HighFormworkClient.
 */
namespace Zalvotia.Ics.HighFormwork.Clients.Dtos;

public class CreateUpdateHighFormworkClientDto
{
    public string Name { get; set; }

    public string Remark { get; set; }
}
