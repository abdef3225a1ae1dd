/*
 * Form model for creating or editing a node under a client. The owning client's id travels in a
 * hidden field and its name is shown read-only, while device number, name and remark are editable.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.HighFormwork.Web.Pages.Clients.HighFormworkClientNode.ViewModels
{
    public class CreateEditHighFormworkClientNodeViewModel
    {
        [HiddenInput]
        [Display(Name = "HighFormworkClientNodeClientId")]
        public Guid ClientId { get; set; }

        [ReadOnlyInput]
        [Display(Name = "HighFormworkClientNodeClientName")]
        public string ClientName { get; set; }

        /// <summary>
        /// None of these fields carries a validation attribute, so they may arrive empty or null.
        /// </summary>
        [Display(Name = "HighFormworkClientNodeDeviceNo")]
        public string DeviceNo { get; set; }
        
        [Display(Name = "HighFormworkClientNodeName")]
        public string Name { get; set; }
        
        [Display(Name = "HighFormworkClientNodeRemark")]
        public string Remark { get; set; }
    }
}
