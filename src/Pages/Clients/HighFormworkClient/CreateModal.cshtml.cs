/*
 * Handles the form post of the modal that creates a client. The bound view model is mapped to the
 * create/update DTO by the object mapper and passed to the client application service. The page
 * then answers 204 No Content instead of rendering anything.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.HighFormwork.Clients;
using Zalvotia.Ics.HighFormwork.Clients.Dtos;
using Zalvotia.Ics.HighFormwork.Records.Dtos;
using Zalvotia.Ics.HighFormwork.Web.Pages.Clients.HighFormworkClient.ViewModels;

namespace Zalvotia.Ics.HighFormwork.Web.Pages.Clients.HighFormworkClient
{
    public class CreateModalModel : HighFormworkPageModel
    {
        private readonly IHighFormworkClientAppService _service;

        [BindProperty]
        public CreateEditHighFormworkClientViewModel ViewModel { get; set; }
        public CreateModalModel(IHighFormworkClientAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // Uses the view-model-to-DTO map declared in the web AutoMapper profile.
            var input = ObjectMapper.Map<CreateEditHighFormworkClientViewModel,  CreateUpdateHighFormworkClientDto>(ViewModel);
            await _service.CreateAsync(input);
            // Returns an empty 204 response, so no page content goes back to the modal.
            return NoContent();
        }
    }
}
