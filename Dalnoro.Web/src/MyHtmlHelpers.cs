/*
 * Extends MVC HtmlHelper with Bootstrap-styled inputs, labels, links, menu items and a Stimulsoft
 * report viewer. Radio buttons and check boxes are built by hand with TagBuilder. Their field name
 * comes from the lambda's text, their checked state from the model value, and each input is
 * wrapped in a label and sometimes a div. The radio helpers share one per-request
 * HttpContext.Items entry, so validator attributes go only on the first radio in a consecutive run
 * for a property. Text and drop-down helpers edit the caller's attribute dictionary in place
 * through the private class and style helpers, then hand it to the built-in MVC helpers.
 */
using Dalnoro.Common;
using Stimulsoft.Report.Mvc;
using Support;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;
using System.Web.WebPages;

namespace Dalnoro.Web
{
    public static partial class MyHtmlHelpers
    {
        #region CheckBox

        /// <summary>
        /// Its name is the key under which the property name of the last radio button rendered is
        /// kept in the current request's items.
        /// </summary>
        private static string CurrentProperty;

        /// <summary>
        /// Renders one inline radio option as a label with class radio-inline holding the input and
        /// labelText, and is called once per option for the same expression. The checked state
        /// compares the model value with value by object.Equals, so both must be the same type: an
        /// int property holding 1 is checked for value 1 but never for value "1".
        /// </summary>
        public static MvcHtmlString BootstrapInlineRadioButtonFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper,
        Expression<Func<TModel, TProperty>> expression, object value, string labelText,
        IDictionary<string, object> htmlAttributesForCheckBox = null,
        IDictionary<string, object> htmlAttributesForLabel = null)
        {
            var modelMetadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            var propertyValue = modelMetadata.Model;

            var propertyName = modelMetadata.PropertyName;

            var propString = expression.Body.ToString();
            // Drops everything up to and including the first dot of the lambda body text,
            // overriding the metadata name, so m => m.Address.City gives "m.Address.City" and then
            // "Address.City". With no dot, IndexOf returns -1, so Remove(0, 0) keeps the whole
            // text.
            propertyName = propString.Remove(0, propString.IndexOf('.') + 1);

            var inputBuilder = new TagBuilder("input");
            // GenerateId sets an id only when none exists and replaces dots with underscores, so
            // "Address.City" with value 2 gives id Address_City2. A null value appends nothing,
            // leaving just the property path, and distinct values keep each option's id distinct.
            inputBuilder.GenerateId(propertyName + value?.ToString());
            inputBuilder.Attributes["type"] = "radio";
            inputBuilder.Attributes["name"] = propertyName;
            // Convert.ToString turns a null value into an empty string, so that option posts an
            // empty value.
            inputBuilder.Attributes["value"] = Convert.ToString(value);

            //this check prevent rendering of property if has same value
            if (!string.Equals(htmlHelper.ViewContext.HttpContext.Items[nameof(CurrentProperty)] as string, propertyName, StringComparison.CurrentCultureIgnoreCase))
            {
                // The previous radio's property name is read from HttpContext.Items under the key
                // "CurrentProperty" and compared ignoring case. The validator call runs only when
                // the names differ, so in a run of options for Gender only the first one gets it.
                // A radio for another property rendered in between starts a new run.
                CallValidatorOnProperty(expression, inputBuilder);
            }
            // Recorded after the check so the next radio in this request compares against this
            // property; Items lasts only for the current request.
            htmlHelper.ViewContext.HttpContext.Items[nameof(CurrentProperty)] = propertyName;

            if (Equals(propertyValue, value))
            {
                inputBuilder.Attributes["checked"] = "checked";
            }

            if (htmlAttributesForCheckBox == null)
                htmlAttributesForCheckBox = new Dictionary<string, object>();
            // MergeAttributes does not replace keys already present. The type, name, value, id and
            // checked set above, and anything the validator call added, therefore win over a
            // caller entry with the same key.
            inputBuilder.MergeAttributes(htmlAttributesForCheckBox);

            // The input is rendered self-closing inside the label, followed by a space and
            // labelText, so clicking the text selects the option.
            var labelBuilder = new TagBuilder("label")
            {
                InnerHtml = string.Concat(inputBuilder.ToString(TagRenderMode.SelfClosing), " ", labelText)
            };

            if (htmlAttributesForLabel == null)
                htmlAttributesForLabel = new Dictionary<string, object>();
            labelBuilder.MergeAttributes(htmlAttributesForLabel);

            // AddCssClass puts radio-inline ahead of any class the caller supplied through
            // htmlAttributesForLabel instead of replacing it.
            labelBuilder.AddCssClass("radio-inline");

            return new MvcHtmlString(labelBuilder.ToString());
        }

        /// <summary>
        /// Stacked variant of the inline radio with the same name, id, checked and validator logic.
        /// The label is wrapped in a div with class radio, and the single attribute dictionary goes
        /// to the input only, so the label gets no caller attributes.
        /// </summary>
        public static MvcHtmlString BootstrapRadioButtonFor<TModel, TProperty>(
            this HtmlHelper<TModel> htmlHelper,
            Expression<Func<TModel, TProperty>> expression, object value,
            string labelText,
            IDictionary<string, object> htmlAttributes = null)
        {
            var modelMetadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            var propertyValue = modelMetadata.Model;

            var propertyName = modelMetadata.PropertyName;

            var propString = expression.Body.ToString();
            // Same text-based name as the inline radio: m => m.Status becomes "Status".
            propertyName = propString.Remove(0, propString.IndexOf('.') + 1);

            var inputBuilder = new TagBuilder("input");
            inputBuilder.GenerateId(propertyName + value?.ToString());
            inputBuilder.Attributes["type"] = "radio";
            inputBuilder.Attributes["name"] = propertyName;
            inputBuilder.Attributes["value"] = Convert.ToString(value);

            //this check prevent rendering of property if has same value
            if (!string.Equals(htmlHelper.ViewContext.HttpContext.Items[nameof(CurrentProperty)] as string, propertyName, StringComparison.CurrentCultureIgnoreCase))
            {
                // Uses the same HttpContext.Items key as the inline radio. Mixing inline and
                // stacked options for one property in a run therefore still puts validator
                // attributes only on the first of them.
                CallValidatorOnProperty(expression, inputBuilder);
            }
            htmlHelper.ViewContext.HttpContext.Items[nameof(CurrentProperty)] = propertyName;

            if (Equals(propertyValue, value))
            {
                inputBuilder.Attributes["checked"] = "checked";
            }

            if (htmlAttributes == null)
                htmlAttributes = new Dictionary<string, object>();
            inputBuilder.MergeAttributes(htmlAttributes);

            var labelBuilder = new TagBuilder("label")
            {
                InnerHtml = string.Concat(inputBuilder.ToString(TagRenderMode.SelfClosing), " ", labelText)
            };

            var divBuilder = new TagBuilder("div");
            divBuilder.AddCssClass("radio");
            // The div is the returned root element, and the rendered label is its whole inner
            // HTML.
            divBuilder.InnerHtml = labelBuilder.ToString();

            return new MvcHtmlString(divBuilder.ToString());
        }

        /// <summary>
        /// Renders an inline check box whose label text comes from the property rather than a
        /// parameter, wrapped in a label with class checkbox-inline. When ticked the input posts
        /// the value true. No hidden false input is emitted, so an unticked box sends nothing under
        /// this name.
        /// </summary>
        public static MvcHtmlString BootstrapInlineCheckBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper,
        Expression<Func<TModel, TProperty>> expression, IDictionary<string, object> htmlAttributes = null)
        {

            var modelMetadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            var propertyValue = modelMetadata.Model;

            string labelText;
            // Only a plain member access such as m => m.IsActive yields a MemberExpression. A cast
            // such as m => (object)m.IsActive yields a UnaryExpression and falls back to the
            // resource lookup by property name.
            var body = expression.Body as MemberExpression;
            if (body == null)
            {
                labelText = ResourcesHelper.GetMessageFromResource(modelMetadata.PropertyName);
            }
            else
            {
                // ColumnNameAttribute is searched including inherited attributes, and its
                // DisplayName, when found, is used as is instead of a resource message.
                var display = body.Member.GetCustomAttributes(typeof(ColumnNameAttribute), true).Cast<ColumnNameAttribute>().FirstOrDefault();
                if (display == null)
                    labelText = ResourcesHelper.GetMessageFromResource(modelMetadata.PropertyName);
                else
                {
                    labelText = display.DisplayName;
                }
            }

            var propertyName = modelMetadata.PropertyName;

            var propString = expression.Body.ToString();
            propertyName = propString.Remove(0, propString.IndexOf('.') + 1);

            var inputBuilder = new TagBuilder("input");
            // The id is the property path with no value suffix, e.g. Settings.Enabled becomes
            // Settings_Enabled, so two check boxes for the same expression on one page get the
            // same id.
            inputBuilder.GenerateId(propertyName);
            inputBuilder.Attributes["type"] = "checkbox";
            inputBuilder.Attributes["name"] = propertyName;
            inputBuilder.Attributes["value"] = "true";

            // Unlike the radios, the check box calls the validator every time, with no per-request
            // tracking.
            CallValidatorOnProperty(expression, inputBuilder);

            // Checked only when the model value is a boxed true. A null, a false or a non-bool
            // property value leaves the box unchecked.
            if (Equals(propertyValue, true))
            {
                inputBuilder.Attributes["checked"] = "checked";
            }

            if (htmlAttributes == null)
                htmlAttributes = new Dictionary<string, object>();
            inputBuilder.MergeAttributes(htmlAttributes);

            var labelBuilder = new TagBuilder("label")
            {
                InnerHtml = string.Concat(inputBuilder.ToString(TagRenderMode.SelfClosing), " ", labelText)
            };

            labelBuilder.AddCssClass("checkbox-inline");

            return new MvcHtmlString(labelBuilder.ToString());
        }

        /// <summary>
        /// Stacked check box using the inline version's label-text and input logic. It is wrapped
        /// in a div with class checkbox, takes separate attribute dictionaries for the input and
        /// the label, and accepts an optional disabled flag.
        /// </summary>
        public static MvcHtmlString BootstrapCheckBoxFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper,
            Expression<Func<TModel, TProperty>> expression, IDictionary<string, object> htmlAttributesForCheckBox = null, IDictionary<string, object> htmlAttributesForLabel = null, bool disabled = false)
        {

            var modelMetadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);
            var propertyValue = modelMetadata.Model;

            string labelText;
            var body = expression.Body as MemberExpression;
            if (body == null)
            {
                labelText = ResourcesHelper.GetMessageFromResource(modelMetadata.PropertyName);
            }
            else
            {
                var display = body.Member.GetCustomAttributes(typeof(ColumnNameAttribute), true).Cast<ColumnNameAttribute>().FirstOrDefault();


                if (display == null)
                    labelText = ResourcesHelper.GetMessageFromResource(modelMetadata.PropertyName);
                else
                {
                    labelText = display.DisplayName;

                }
            }

            var propertyName = modelMetadata.PropertyName;

            var propString = expression.Body.ToString();
            propertyName = propString.Remove(0, propString.IndexOf('.') + 1);

            var inputBuilder = new TagBuilder("input");
            inputBuilder.GenerateId(propertyName);
            inputBuilder.Attributes["type"] = "checkbox";
            inputBuilder.Attributes["name"] = propertyName;
            
            inputBuilder.Attributes["value"] = "true";
            CallValidatorOnProperty<TModel, TProperty>(expression, inputBuilder);

            if (Equals(propertyValue, true))
            {
                inputBuilder.Attributes["checked"] = "checked";
            }

            if (htmlAttributesForCheckBox == null)
                htmlAttributesForCheckBox = new Dictionary<string, object>();
            inputBuilder.MergeAttributes(htmlAttributesForCheckBox);

            var labelBuilder = new TagBuilder("label")
            {
                InnerHtml = string.Concat(inputBuilder.ToString(TagRenderMode.SelfClosing), " ", labelText)
            };

            if (htmlAttributesForLabel == null)
                htmlAttributesForLabel = new Dictionary<string, object>();
            labelBuilder.MergeAttributes(htmlAttributesForLabel);

            var divBuilder = new TagBuilder("div");
            divBuilder.AddCssClass("checkbox");
            divBuilder.InnerHtml = labelBuilder.ToString();

            // The flag only adds a disabled class to the wrapper div; the input itself gets no
            // disabled attribute from it.
            if(disabled)
                divBuilder.AddCssClass("disabled");

            return new MvcHtmlString(divBuilder.ToString());
        }
        #endregion

        /// <summary>
        /// Passes the caller's dictionary, or a new one, through the menu-code check, the Bootstrap
        /// attribute helper with readOnly and the form-control class helper, then renders it with
        /// TextBoxFor. The caller's dictionary is changed in place, so reusing it across calls
        /// carries these entries over.
        /// </summary>
        public static MvcHtmlString BootstrapTextBoxFor<TModel, TValue>(this HtmlHelper<TModel> htmlHelper,
            Expression<Func<TModel, TValue>> expression, bool readOnly = false,
            IDictionary<string, object> htmlAttributes = null)
        {
            if (htmlAttributes == null)
                htmlAttributes = new Dictionary<string, object>();

            // ViewBag is dynamic, so this call is bound at run time, and a MenuCode the controller
            // never set arrives as null.
            CheckTextBoxDisabling(htmlHelper, htmlAttributes, htmlHelper.ViewBag.MenuCode);
            BootstrapHtmlAttributes(expression, readOnly, htmlAttributes);
            SetFormAccessKey(htmlAttributes);
            return htmlHelper.TextBoxFor(expression, htmlAttributes);
        }

        /// <summary>
        /// Password variant of the text box helper with readOnly fixed to false. PasswordFor by
        /// default does not write the model's current value into the input.
        /// </summary>
        public static MvcHtmlString BootstrapPasswordFor<TModel, TValue>(this HtmlHelper<TModel> htmlHelper,
            Expression<Func<TModel, TValue>> expression, IDictionary<string, object> htmlAttributes = null)
        {
            if (htmlAttributes == null)
                htmlAttributes = new Dictionary<string, object>();

            CheckTextBoxDisabling(htmlHelper, htmlAttributes, htmlHelper.ViewBag.MenuCode);
            BootstrapHtmlAttributes(expression, false, htmlAttributes);
            SetFormAccessKey(htmlAttributes);
            return htmlHelper.PasswordFor(expression, htmlAttributes);
        }

        /// <summary>
        /// Multi-line variant. Here the form-control class is added before BootstrapHtmlAttributes
        /// runs, the reverse of the text box order.
        /// </summary>
        public static MvcHtmlString BootstrapTextAreaFor<TModel, TValue>(this HtmlHelper<TModel> htmlHelper,
            Expression<Func<TModel, TValue>> expression, bool readOnly = false,
            IDictionary<string, object> htmlAttributes = null)
        {
            if (htmlAttributes == null)
                htmlAttributes = new Dictionary<string, object>();
            CheckTextBoxDisabling(htmlHelper, htmlAttributes, htmlHelper.ViewBag.MenuCode);
            SetFormAccessKey(htmlAttributes);
            BootstrapHtmlAttributes(expression, readOnly, htmlAttributes);
            return htmlHelper.TextAreaFor(expression, htmlAttributes);
        }

        /// <summary>
        /// Name-based numeric text box not tied to an expression. It adds data-textboxtype and the
        /// optional readonly with Add, so for a Dictionary a caller entry with either key makes Add
        /// throw.
        /// </summary>
        public static MvcHtmlString BootstrapNumericTextBox<TModel>
            (this HtmlHelper<TModel> htmlHelper, string name, string value, bool readOnly = false, IDictionary<string, object> htmlAttributes = null)
        {

            if (htmlAttributes == null)
                htmlAttributes = new Dictionary<string, object>();

            CheckTextBoxDisabling(htmlHelper, htmlAttributes, htmlHelper.ViewBag.MenuCode);
            htmlAttributes.Add("data-textboxtype", "numeric");
            if (readOnly) htmlAttributes.Add("readonly", "readonly");
            SetFormAccessKey(htmlAttributes);
            return htmlHelper.TextBox(name, value, htmlAttributes);
        }

        /// <summary>
        /// Name-based time text box whose maxlength is digitNumber plus 3: the default 3 gives "6"
        /// and 4 gives "7". isDuration selects data-timedurationpicker and also records
        /// data-digitnumber. Otherwise data-timepicker is set and digitNumber affects only
        /// maxlength.
        /// </summary>
        public static MvcHtmlString BootstrapTimeTextBox<TModel>
            (this HtmlHelper<TModel> htmlHelper, string name, string value, bool negativeAbility = false, bool isDuration = false, int digitNumber = 3, bool readOnly = false, IDictionary<string, object> htmlAttributes = null)
        {

            if (htmlAttributes == null)
                htmlAttributes = new Dictionary<string, object>();

            CheckTextBoxDisabling(htmlHelper, htmlAttributes, htmlHelper.ViewBag.MenuCode);

            var maxLength = (digitNumber + 3).ToString();

            // Set through the indexer, so an existing data-negativeability entry is overwritten
            // rather than throwing. The maxlength and picker flag below use Add and must not
            // already be present.
            if (negativeAbility)
                htmlAttributes["data-negativeability"] = "true";

            string timeTagName;

            if (isDuration)
            {
                timeTagName = "data-timedurationpicker";
                htmlAttributes["data-digitnumber"] = digitNumber;
            }
            else
            {
                timeTagName = "data-timepicker";
            }

            htmlAttributes.Add("maxlength", maxLength);
            htmlAttributes.Add(timeTagName, "true");

            if (readOnly) htmlAttributes.Add("readonly", "readonly");
            SetFormAccessKey(htmlAttributes);
            return htmlHelper.TextBox(name, value, htmlAttributes);
        }

        /// <summary>
        /// Name-based date text box with a fixed maxlength of 10 and the data-datepicker flag. Both
        /// are added with Add, so the caller's dictionary must not contain either key.
        /// </summary>
        public static MvcHtmlString BootstrapDateTextBox<TModel>
            (this HtmlHelper<TModel> htmlHelper, string name, string value, bool readOnly = false, IDictionary<string, object> htmlAttributes = null)
        {
            if (htmlAttributes == null)
                htmlAttributes = new Dictionary<string, object>();

            CheckTextBoxDisabling(htmlHelper, htmlAttributes, htmlHelper.ViewBag.MenuCode);
            htmlAttributes.Add("maxlength", "10");
            htmlAttributes.Add("data-datepicker", "true");

            if (readOnly) htmlAttributes.Add("readonly", "readonly");
            SetFormAccessKey(htmlAttributes);
            return htmlHelper.TextBox(name, value, htmlAttributes);
        }

        /// <summary>
        /// Label for a property with class control-label. If the property carries
        /// SettingMetadataAttribute with a non-blank TitleResourceId, the label becomes a hover
        /// popover titled and filled from resources and gets an added colour style. Otherwise the
        /// plain LabelFor output is returned.
        /// </summary>
        public static MvcHtmlString BootstrapLabelFor<TModel, TValue>(this HtmlHelper<TModel> htmlHelper,
            Expression<Func<TModel, TValue>> expression, IDictionary<string, object> htmlAttributes = null)
        {
            if (htmlAttributes == null)
                htmlAttributes = new Dictionary<string, object>();

            AddControlLabelClass(htmlAttributes);

            // The expression body must be a member access; for anything else memberExpression is
            // null and the attribute lookup on the next line throws.
            var memberExpression = expression.Body as MemberExpression;
            var attrib =
                memberExpression.Member.GetCustomAttributes(typeof(SettingMetadataAttribute), true).Cast<SettingMetadataAttribute>().FirstOrDefault();

            // A missing attribute is folded into the blank check by passing null, so both cases
            // take the plain path.
            if (string.IsNullOrWhiteSpace(attrib == null ? null : attrib.TitleResourceId))
            {
                return htmlHelper.LabelFor(expression, htmlAttributes);
            }

            // Each popover entry is added with Add, so these keys, including title, must not
            // already be in the caller's dictionary.
            htmlAttributes.Add(new KeyValuePair<string, object>(key: "data-toggle", value: "popover"));
            htmlAttributes.Add(new KeyValuePair<string, object>(key: "title", value: ResourcesHelper.GetMessageFromResource(attrib.TitleResourceId)));
            // DescriptionResourceId has no blank check of its own; only the title id decides this
            // branch.
            htmlAttributes.Add(new KeyValuePair<string, object>(key: "data-content", value: ResourcesHelper.GetMessageFromResource(attrib.DescriptionResourceId)));
            htmlAttributes.Add(new KeyValuePair<string, object>(key: "data-container", value: "body"));
            htmlAttributes.Add(new KeyValuePair<string, object>(key: "data-placement", value: "top"));
            htmlAttributes.Add(new KeyValuePair<string, object>(key: "data-trigger", value: "hover"));
            htmlAttributes.Add(new KeyValuePair<string, object>(key: "data-html", value: "true"));

            // Appends the colour to any existing style entry instead of replacing it.
            AddStyle(htmlAttributes, "color:#51A5E0");

            return htmlHelper.LabelFor(expression, htmlAttributes);
        }

        /// <summary>
        /// Drop-down for a property. The form-control class is added first, then the validator call
        /// works on the same dictionary, and then DropDownListFor renders the given items.
        /// </summary>
        public static MvcHtmlString BootstrapDropDownFor<TModel, TValue>(this HtmlHelper<TModel> htmlHelper,
    Expression<Func<TModel, TValue>> expression, IEnumerable<SelectListItem> selectList, IDictionary<string, object> htmlAttributes = null)
        {
            if (htmlAttributes == null)
                htmlAttributes = new Dictionary<string, object>();
            SetFormAccessKey(htmlAttributes);
            CallValidatorOnProperty(expression, htmlAttributes);
            return htmlHelper.DropDownListFor(expression, selectList, htmlAttributes);
        }

        /// <summary>
        /// Name-based drop-down that gets the form-control class but, unlike the expression-based
        /// one, no validator call.
        /// </summary>
        public static MvcHtmlString BootstrapDropDown<TModel>
            (this HtmlHelper<TModel> htmlHelper, string name, IEnumerable<SelectListItem> selectListItems, IDictionary<string, object> htmlAttributes = null)
        {
            if (htmlAttributes == null)
                htmlAttributes = new Dictionary<string, object>();

            SetFormAccessKey(htmlAttributes);
            return htmlHelper.DropDownList(name, selectListItems, htmlAttributes);
        }

        /// <summary>
        /// Anchor whose text is the resource message for resourceId. A routed href is built and the
        /// caller's attributes are copied onto the tag only when both actionName and controllerName
        /// are non-blank. Otherwise the link points to # and htmlAttributes is not applied.
        /// </summary>
        public static MvcHtmlString DalnoroActionLink(this HtmlHelper htmlHelper, string resourceId, string actionName = "", string controllerName = "", object routeValues = null, IDictionary<string, object> htmlAttributes = null)
        {
            if (htmlAttributes == null)
                htmlAttributes = new Dictionary<string, object>();

            var aTag = new TagBuilder("a");
            aTag.InnerHtml = ResourcesHelper.GetMessageFromResource(resourceId);
            if (!string.IsNullOrWhiteSpace(actionName) && !string.IsNullOrWhiteSpace(controllerName))
            {
                var url = new UrlHelper(htmlHelper.ViewContext.RequestContext);
                // href is added to the caller's own dictionary. One that already has href makes
                // Add throw, and a reused one keeps this href.
                htmlAttributes.Add(new KeyValuePair<string, object>("href", url.Action(actionName, controllerName, routeValues)));
                // Each value is turned into text with ToString, so a null value in the dictionary
                // throws here.
                foreach (var item in htmlAttributes)
                    aTag.Attributes.Add(item.Key, item.Value.ToString());
            }
            else
            {
                aTag.Attributes.Add("href", "#");
            }

            return new MvcHtmlString(aTag.ToString());
        }

        /// <summary>
        /// Menu entry rendered as an li wrapping an a, or as an empty string when the user lacks
        /// permission for menuCode or anotherCondition is false. The link text is title when given,
        /// else the resource message for "Menu_" plus the code, e.g. menuCode 105 looks up
        /// "Menu_105".
        /// </summary>
        public static MvcHtmlString DalnoroMenuItem(this HtmlHelper htmlHelper, int menuCode, string actionName = "", string controllerName = "", string title = "", object routeValues = null, IDictionary<string, object> htmlAttributes = null, bool anotherCondition = true)
        {
            // Checked before anything else, so a hidden item touches neither the attribute
            // dictionary nor the URL helper.
            if (!SecurityContext.HasAnyPermission(new int[] { menuCode }) || !anotherCondition)
                return new MvcHtmlString("");

            if (htmlAttributes == null)
                htmlAttributes = new Dictionary<string, object>();

            var url = new UrlHelper(htmlHelper.ViewContext.RequestContext);
            // Despite its name, resourceId holds display text, and a non-blank title is shown as
            // is.
            var resourceId = title;
            if (string.IsNullOrWhiteSpace(title))
            {
                var resourceCode = string.Format("Menu_{0}", menuCode);
                resourceId = ResourcesHelper.GetMessageFromResource(resourceCode);
            }
            var aTag = new TagBuilder("a");
            aTag.InnerHtml = resourceId;
            // Unlike DalnoroActionLink, a non-empty actionName alone is enough for a routed href.
            // Without an action the href is javascript:void(0), so clicking does not navigate.
            if (!string.IsNullOrEmpty(actionName))
                htmlAttributes.Add(new KeyValuePair<string, object>("href", url.Action(actionName, controllerName, routeValues)));
            else
                htmlAttributes.Add(new KeyValuePair<string, object>("href", "javascript:void(0);"));

            foreach (var item in htmlAttributes)
                aTag.Attributes.Add(item.Key, item.Value.ToString());

            // The li carries the menu code in data-code, and data-menulink is then added with an
            // empty value.
            var liTag = new TagBuilder("li")
            {
                Attributes = { { "data-code", menuCode.ToString() } },
                InnerHtml = aTag.ToString()
            };
            liTag.Attributes.Add("data-menulink", "");

            return new MvcHtmlString(liTag.ToString());
        }
        
        /// <summary>
        /// Adds a CSS declaration to the style entry; text already present is removed first and
        /// appended at the end so it appears once. For example, "width:10px; color:#51A5E0" plus
        /// that colour becomes "width:10px;  color:#51A5E0".
        /// </summary>
        private static void AddStyle(IDictionary<string, object> htmlAttributes, string style)
        {
            if (htmlAttributes.ContainsKey("style"))
            {
                var existStyle = htmlAttributes["style"].ToString();
                if (existStyle.IndexOf(style) > -1)
                    existStyle = existStyle.Replace(style, "");

                style = string.Concat(existStyle, " ", style);
                htmlAttributes["style"] = style;
            }
            else
            {
                htmlAttributes.Add("style", style);
            }
        }

        /// <summary>
        /// Puts form-control at the front of the class entry, removing any existing occurrence
        /// first. For example, "input-sm form-control" becomes "input-sm " and then "form-control
        /// input-sm ". Without a class entry, one holding form-control alone is added.
        /// </summary>
        private static void SetFormAccessKey(IDictionary<string, object> htmlAttributes)
        {
            const string formControlClass = "form-control";
            if (htmlAttributes.ContainsKey("class"))
            {
                var currentClass = htmlAttributes["class"].ToString();
                if (currentClass.IndexOf(formControlClass) > -1)
                    currentClass = currentClass.Replace(formControlClass, "");

                currentClass = string.Concat(formControlClass, " ", currentClass);
                htmlAttributes["class"] = currentClass;
            }
            else
            {
                htmlAttributes.Add("class", formControlClass);
            }
        }

        /// <summary>
        /// Same scheme as the form-control helper, but for control-label. "col-md-2" becomes
        /// "control-label col-md-2", and an existing control-label is removed first so it appears
        /// once, at the front.
        /// </summary>
        private static void AddControlLabelClass(IDictionary<string, object> htmlAttributes)
        {
            var styleClass = "control-label";
            if (htmlAttributes.ContainsKey("class"))
            {
                var currentClass = htmlAttributes["class"].ToString();
                if (currentClass.IndexOf(styleClass) > -1)
                    currentClass = currentClass.Replace(styleClass, "");
                styleClass = string.Concat(styleClass, " ", currentClass);
                htmlAttributes["class"] = styleClass;
            }
            else
            {
                htmlAttributes.Add("class", styleClass);
            }
        }

        /// <summary>
        /// Renders the Stimulsoft MVC viewer, taking the report snapshot from the action named in
        /// ViewBag and routing viewer events to an action named ViewerEvent. The exports switched
        /// on here are Excel, Word 2007, Excel 2007, PDF, and GIF, JPEG, PNG and TIFF images. The
        /// design, e-mail, editor, about and view-mode buttons are hidden.
        /// </summary>
        public static MvcHtmlString ReportViewer(this HtmlHelper htmlHelper)
        {
            // Read through the dynamic ViewBag, so it is null when the controller set nothing.
            string actionName = htmlHelper.ViewBag.ReportGeneratorAction;

            var viewerOptions = new StiMvcViewerOptions
            {
                Actions =
                    {
                        GetReportSnapshot = actionName,
                        ViewerEvent = "ViewerEvent"
                    },
                Appearance = new StiMvcViewerOptions.AppearanceOptions
                    {
                        ShowTooltips = true,
                        ShowPageShadow = true,
                        ScrollbarsMode = true
                    },
                Toolbar = new StiMvcViewerOptions.ToolbarOptions
                    {
                        ShowDesignButton = false,
                        ShowSendEmailButton = false,
                        ShowParametersButton = true,
                        ShowEditorButton = false,
                        ShowAboutButton = false,
                        ShowViewModeButton = false,
                        ShowFindButton = true,
                        ShowSaveButton = true,
                    },
                Exports = new StiMvcViewerOptions.ExportOptions
                    {
                        ShowExportDialog = true,
                        ShowExportToExcel = true,
                        ShowExportToWord2007 = true,
                        ShowExportToExcel2007 = true,
                        ShowExportToCsv = false,
                        ShowExportToPdf = true,
                        ShowExportToDbf = false,
                        ShowExportToDif = false,
                        ShowExportToDocument = false,
                        ShowExportToExcelXml = false,
                        ShowExportToHtml = false,
                        ShowExportToHtml5 = false,
                        ShowExportToImageBmp = false,
                        ShowExportToImageGif = true,
                        ShowExportToImageJpeg = true,
                        ShowExportToImageMetafile = false,
                        ShowExportToImagePcx = false,
                        ShowExportToImagePng = true,
                        ShowExportToImageSvg = false,
                        ShowExportToImageSvgz = false,
                        ShowExportToImageTiff = true,
                        ShowExportToMht = false,
                        ShowExportToOpenDocumentCalc = false,
                        ShowExportToOpenDocumentWriter = false,
                        ShowExportToPowerPoint = false,
                        ShowExportToRtf = false,
                        ShowExportToSylk = false,
                        ShowExportToText = false,
                        ShowExportToXml = false,
                        ShowExportToXps = false
                    },
                Server = new StiMvcViewerOptions.ServerOptions
                {
                  RequestTimeout = 600, // 10 Minutes
                },
                Theme = Stimulsoft.Report.Mvc.StiTheme.Default
            };

            // These defaults are set on the nested DefaultSettings objects after the options are
            // built. Excel keeps ExportDataOnly and UseOnePageHeaderAndFooter off, and PDF is
            // compressed, uses Unicode and image quality 100, and embeds no fonts.
            viewerOptions.Exports.DefaultSettings.ExportToExcel.ExportDataOnly = false;
            viewerOptions.Exports.DefaultSettings.ExportToExcel.UseOnePageHeaderAndFooter = false;
            viewerOptions.Exports.DefaultSettings.ExportToPdf.Compressed = true;
            viewerOptions.Exports.DefaultSettings.ExportToPdf.EmbeddedFonts = false;
            viewerOptions.Exports.DefaultSettings.ExportToPdf.ImageQuality = 100;
            viewerOptions.Exports.DefaultSettings.ExportToPdf.UseUnicode = true;
            viewerOptions.Exports.DefaultSettings.ExportToPdf.StandardPdfFonts = false;

            // The Stimulsoft helper is obtained from htmlHelper and renders the viewer markup with
            // these options.
            return StiMvcBaseHelper.Stimulsoft(htmlHelper).StiMvcViewer(viewerOptions);
        }


        /// <summary>
        /// Builds an HtmlHelper outside a view so a controller can call these extensions. The
        /// ViewContext is built from the controller's context, ViewData and TempData, and its
        /// writer is TextWriter.Null, so anything written there is discarded. The result is the
        /// non-generic HtmlHelper, so only extensions declared on HtmlHelper, such as
        /// DalnoroMenuItem or ReportViewer, accept it directly.
        /// </summary>
        public static HtmlHelper GetHtmlHelper(this Controller controller)
        {
            var viewContext = new ViewContext(controller.ControllerContext, new FakeView(), controller.ViewData, controller.TempData, TextWriter.Null);
            return new HtmlHelper(viewContext, new ViewPage());
        }
    }
}
