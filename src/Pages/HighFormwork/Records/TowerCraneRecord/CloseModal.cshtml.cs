/*
 * Serves the close form for one record, whose Id is bound from the query on GET and from the form
 * on POST. GET loads the record through the record service and maps it to the close view model.
 * POST builds the close DTO by hand and sends it, with the Id, to the service's close call.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.HighFormwork.Clients;
using Zalvotia.Ics.HighFormwork.Clients.Dtos;
using Zalvotia.Ics.HighFormwork.Records;
using Zalvotia.Ics.HighFormwork.Records.Dtos;
using Zalvotia.Ics.HighFormwork.Web.Pages.Records.HighFormworkRecord.ViewModels;

namespace Zalvotia.Ics.HighFormwork.Web.Pages.HighFormwork.Records.TowerCraneRecord
{
    public class CloseModalModel : HighFormworkPageModel
    {
        private readonly IHighFormworkRecordAppService _service;

        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }
        [BindProperty]
        public CloseHighFormworkRecordViewModel ViewModel { get; set; }
        public CloseModalModel(IHighFormworkRecordAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto=await _service.GetAsync(Id);
           
            ViewModel = ObjectMapper.Map<HighFormworkRecordDto, CloseHighFormworkRecordViewModel>(dto);
            // A record that is already closed keeps its stored closer and time, so the form shows
            // who closed it.
            if(!dto.IsClosed)
            {
                // `.Value` needs a signed-in user; a null user Id throws
                // InvalidOperationException.
                ViewModel.CloserId = CurrentUser.Id.Value;
                ViewModel.CloserName = CurrentUser.Name;
                ViewModel.CloseTime = DateTime.Now;
            }
           
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // The closer comes from the current user rather than the posted form, and IsClosed is
            // always true.
            var dto = new CloseHighFormworkRecordDto()
            {
                IsClosed = true,
                CloseTime = ViewModel.CloseTime,
                CloserId = CurrentUser.Id.Value,
                CloserName = CurrentUser.Name,
                ProblemReason = ViewModel.ProblemReason,
                TreatmentMethod = ViewModel.TreatmentMethod,
                ProcessingResults = ViewModel.ProcessingResults
            };
            await _service.CloseAsync(Id,dto);
            return NoContent();
        }
    }
}
