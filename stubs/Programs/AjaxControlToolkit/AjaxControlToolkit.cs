// Stand-in for the AjaxControlToolkit controls that the workflow site (009) declares; the package is
// not served here. Written from the site's own use: plain server controls with the members it calls.
// The client-side behaviours (input masks, the modal overlay, accordion animation) are not rebuilt.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>A control that extends the control named by TargetControlID; it renders nothing itself.</summary>
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID { get; set; }

        protected Control FindInContainer(string id)
        {
            return string.IsNullOrEmpty(id) ? null : NamingContainer?.FindControl(id);
        }
    }

    public class MaskedEditExtender : ExtenderControlBase
    {
        public string Mask { get; set; }

        public MaskedEditType MaskType { get; set; }

        public bool ClearMaskOnLostFocus { get; set; } = true;
    }

    public enum MaskedEditType
    {
        None,
        Date,
        Number,
        Time,
        DateTime
    }

    /// <summary>Checks the text of the control its extender masks against that mask's kind.</summary>
    public class MaskedEditValidator : BaseValidator
    {
        public string ControlExtender { get; set; }

        public bool IsValidEmpty { get; set; } = true;

        public string EmptyValueMessage { get; set; }

        public string InvalidValueMessage { get; set; }

        protected override bool ControlPropertiesValid()
        {
            return FindControl(ControlToValidate) != null || NamingContainer?.FindControl(ControlToValidate) != null;
        }

        protected override bool EvaluateIsValid()
        {
            var value = GetControlValidationValue(ControlToValidate);
            if (string.IsNullOrWhiteSpace(value))
            {
                if (!IsValidEmpty)
                    ErrorMessage = EmptyValueMessage ?? ErrorMessage;
                return IsValidEmpty;
            }
            var extender = NamingContainer?.FindControl(ControlExtender) as MaskedEditExtender;
            // Only a Number mask is checked here, and only for digits. A Date, Time or DateTime
            // mask, or an extender that is not found, lets any non-empty text pass. The toolkit's
            // own validator also checks those kinds against the mask.
            var valid = extender == null || extender.MaskType != MaskedEditType.Number || value.Trim().All(char.IsDigit);
            if (!valid)
                ErrorMessage = InvalidValueMessage ?? ErrorMessage;
            return valid;
        }
    }

    /// <summary>Shows the control named by PopupControlID on Show and hides it on Hide.</summary>
    public class ModalPopupExtender : ExtenderControlBase
    {
        public string PopupControlID { get; set; }

        public string BackgroundCssClass { get; set; }

        public string CancelControlID { get; set; }

        public string OkControlID { get; set; }

        public void Show()
        {
            SetPopupVisible(true);
        }

        public void Hide()
        {
            SetPopupVisible(false);
        }

        private void SetPopupVisible(bool visible)
        {
            // This stub sets the popup's server-side Visible, so a hidden popup is not rendered at
            // all. The toolkit instead keeps the popup in the page and shows or hides it in the
            // browser.
            var popup = FindInContainer(PopupControlID);
            if (popup != null)
                popup.Visible = visible;
        }
    }

    /// <summary>Panes shown one under another, the selected one open.</summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class Accordion : WebControl
    {
        private readonly List<AccordionPane> _panes = new List<AccordionPane>();

        public int SelectedIndex { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<AccordionPane> Panes
        {
            get { return _panes; }
        }

        protected override void CreateChildControls()
        {
            foreach (var pane in _panes)
                Controls.Add(pane);
            base.CreateChildControls();
        }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            EnsureChildControls();
        }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class AccordionPane : WebControl
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate Header { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate Content { get; set; }

        protected override void CreateChildControls()
        {
            var header = new Panel { CssClass = "accordionHeader" };
            Header?.InstantiateIn(header);
            Controls.Add(header);
            var content = new Panel { CssClass = "accordionContent" };
            Content?.InstantiateIn(content);
            Controls.Add(content);
            base.CreateChildControls();
        }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            EnsureChildControls();
        }
    }
}
