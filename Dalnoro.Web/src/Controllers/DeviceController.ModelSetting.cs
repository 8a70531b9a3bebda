/*
 * Looks up one device by its number through the device service and returns its button settings as
 * a JSON array for the client. Each of the 17 entries describes one physical control: the ten
 * numbered keys, four function keys, Up, Down and Planning. Every entry repeats the device number
 * and adds a short button code, a display title and three booleans taken from that control's flag
 * value on the device record. A missing device and any thrown exception are both answered with a
 * model-error JSON object, so the caller always receives JSON rather than an error page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        
        /// <summary>
        /// The parameter is passed unchanged as the device number to look up, so despite its name
        /// it selects a single device record. The returned shape is either an array of anonymous
        /// objects or a single model-error object, and client code has to tell the two apart. Every
        /// Json call here omits JsonRequestBehavior.AllowGet, and ASP.NET MVC refuses to write such
        /// a JsonResult for GET requests, so this action only answers other verbs such as POST.
        /// </summary>
        public async Task<JsonResult> GetDevicelModelSetting(int modelNumber)
        {
            // The await sits inside the try, so a fault in the asynchronous lookup is rethrown
            // here and caught below. An exception from reading any of the flag properties while
            // building the list is also caught.
            try
            {
                // Every entry below reads this one DTO. There is no second query per button, and
                // all values come from a single snapshot of the device.
                DtoDevice result = await deviceService.GetDeviceByNumberAsync(modelNumber);
                // Null is the only "not found" signal checked here, and it returns a single error
                // object instead of an empty list. A device that exists but has no flags set still
                // produces all 17 entries, each with every boolean false.
                if (result == null)
                {
                    // The message is a localized resource string wrapped in ModelError, and it is
                    // serialized through the same Json helper as a successful result.
                    return Json(new ModelError(Dalnoro.Web.Properties.Resources.NothingFoundInDatabase));
                }
                else
                {
                    // Anonymous objects are used, so the JSON property names are exactly Number,
                    // Button, Title, Enable, TakeSlip and TakeCard. Renaming any of them changes
                    // the contract with the client. Entries are listed in a fixed order, and the
                    // key properties are offset by one from the button codes: K0 feeds Key1, K1
                    // feeds Key2, and so on up to K9, which feeds Key10. F1 to F4, Up, Down and
                    // Planning map to the buttons of the same name. Most titles are resource
                    // strings. The Key4, Key5 and Key6 entries instead take their titles from the
                    // device fields ServiceDelay_Card, Mam_Card and Mor_Card, so those labels can
                    // differ per device. The Key10 entry uses the Key0Description resource.
                    List<object> resultList = new List<object>()
                    {
                        new
                        {
                            // Each control's value is split into three independent booleans with
                            // Enum.HasFlag, which is true only when all bits of the tested flag
                            // are set. For example, if K0 holds Enable combined with TakeCard but
                            // not TakeSlip, the first entry becomes Enable true, TakeSlip false
                            // and TakeCard true. Any other bits in the value are not reported. The
                            // button code is cast to short, so the client receives the
                            // enumeration's numeric value rather than its name.
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Key1,
                            Title = Dalnoro.Web.Properties.Resources.Key1Description,
                            Enable = result.K0.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.K0.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.K0.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                           Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Key2,
                            Title = Dalnoro.Web.Properties.Resources.Key2Description,
                            Enable = result.K1.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.K1.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.K1.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Key3,
                            Title = Dalnoro.Web.Properties.Resources.Key3Description,
                            Enable = result.K2.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.K2.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.K2.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Key4,
                            Title = result.ServiceDelay_Card,
                            Enable = result.K3.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.K3.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.K3.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                           Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Key5,
                            Title =result.Mam_Card,
                            Enable = result.K4.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.K4.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.K4.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                           Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Key6,
                            Title = result.Mor_Card,
                            Enable = result.K5.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.K5.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.K5.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Key7,
                            Title = Dalnoro.Web.Properties.Resources.Key7Description,
                            Enable = result.K6.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.K6.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.K6.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Key8,
                            Title = Dalnoro.Web.Properties.Resources.Key8Description,
                            Enable = result.K7.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.K7.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.K7.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Key9,
                            Title = Dalnoro.Web.Properties.Resources.Key9Description,
                            Enable = result.K8.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.K8.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.K8.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Key10,
                            Title = Dalnoro.Web.Properties.Resources.Key0Description,
                            Enable = result.K9.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.K9.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.K9.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Function1,
                            Title = Dalnoro.Web.Properties.Resources.Function1Description,
                            Enable = result.F1.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.F1.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.F1.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Function2,
                            Title = Dalnoro.Web.Properties.Resources.Function2Description,
                            Enable = result.F2.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.F2.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.F2.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Function3,
                            Title = Dalnoro.Web.Properties.Resources.Function3Description,
                            Enable = result.F3.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.F3.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.F3.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Function4,
                            Title = Dalnoro.Web.Properties.Resources.Function4Description,
                            Enable = result.F4.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.F4.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.F4.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Up,
                            Title = Dalnoro.Web.Properties.Resources.UpDescription,
                            Enable = result.Up.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.Up.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.Up.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Down,
                            Title = Dalnoro.Web.Properties.Resources.DownDescription,
                            Enable = result.Down.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.Down.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.Down.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        },
                        new
                        {
                            Number = result.DeviceNumber,
                            Button = (short)DeviceButtonEnumeration.Planning,
                            Title = Dalnoro.Web.Properties.Resources.Planning,
                            Enable = result.Planning.HasFlag(DeviceKeyActionEnumeration.Enable)
                                    ,TakeSlip = result.Planning.HasFlag(DeviceKeyActionEnumeration.TakeSlip)
                                    ,TakeCard=result.Planning.HasFlag(DeviceKeyActionEnumeration.TakeCard)
                        }
                    };
                    // The list is serialized as a JSON array in declaration order. The client can
                    // therefore rely on position as well as on the Button code to identify each
                    // control.
                    return Json(resultList);
                }
            }
            catch (Exception ex)
            {
                // The catch covers every exception type, so service failures also reach the client
                // as a model-error object built by the shared helper. The exception is converted
                // here and is not rethrown, which means callers higher up never see it.
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

    }
}
