/*
 * Razor page model that, on GET, loads one client by the ClientId bound from the request and
 * exposes it as Client to the node index view.
 */
using Zalvotia.Ics.HighFormwork.Clients;
using Zalvotia.Ics.HighFormwork.Clients.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.HighFormwork.Web.Pages.Clients.HighFormworkClientNode
{
    public class IndexModel : HighFormworkPageModel
    {
        private readonly IHighFormworkClientAppService _clientService;

        /// <summary>
        /// SupportsGet lets the id bind from query or route values on GET, and HiddenInput renders
        /// it as a hidden field.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid ClientId { get; set; }

        public HighFormworkClientDto Client { get; set; }

        public IndexModel(IHighFormworkClientAppService clientService)
        {
            _clientService = clientService;
        }

        public virtual async Task OnGetAsync()
        {
            Client = await _clientService.GetAsync(ClientId);
        }
    }
}
