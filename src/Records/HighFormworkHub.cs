/*
 * Empty SignalR hub; the record service sends RecordChanged to all of its clients through
 * IHubContext.
 */
using Microsoft.AspNetCore.SignalR;

namespace Zalvotia.Ics.HighFormwork.Records;

public class HighFormworkHub : Hub
{
}
