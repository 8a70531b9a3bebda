/*
 * Reads the list of enrolled user IDs from a terminal driven through the first-generation SDK, and
 * restores and releases the terminal during disposal. GetUserIds chooses a branch by device type.
 * Each branch first calls BS_GetDBInfo to load the enrolled count into the shared enroll_count
 * field, then allocates an unmanaged buffer of that many header structs and asks the SDK to fill
 * it. It then copies each header into managed memory, collects its ID and frees the buffer. The
 * count query must run before the header fetch, because the buffer is sized from it.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using SelleZo.Data;
using SelleZo.Devices.Driver.Helper;
using SelleZo.Devices.Driver.HelperDelegate.SDK1;
using SelleZo.ServiceShared;
using ServiceShared;
using ServiceShared.DeviceConcepts;
using ServiceShared.DeviceConcepts.Superma.v1_8;
using ServiceShared.DeviceConcepts.Superma.v1_8.BSSDK;
using ServiceShared.ServiceLayerShared;
using static SelleZo.Devices.DeviceCommonHelperTools;
namespace SelleZo.Devices.Driver
{
    public sealed partial class DriverSupremaSdk1 : BaseDriver
    {
        /// <summary>
        /// Cleanup works on the live terminal before base.Dispose runs, while deviceHandle and the
        /// connection state are still usable.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (isDisposed) return;
            // If the driver leaves the terminal disabled while still connected, it enables it
            // again so the unit is not left disabled. This step comes before Disconnect because it
            // needs the open connection.
            if (deviceHandle > 0 && !IsDeviceEnable && IsDeviceConnected)
            {
                EnableDevice();
            }
            // Disconnect runs only for a positive handle with an open connection, so a driver that
            // never connected skips it.
            if (deviceHandle > 0 && IsDeviceConnected)
            {
                Disconnect();
            }
            // The flag is set before base.Dispose runs, so a second Dispose call returns at the
            // guard above and never re-enables or disconnects the terminal twice.
            isDisposed = true;    // Prevent duplicate cleanup
            base.Dispose(disposing);
        }
        /// <summary>
        /// Returns an empty list for any device type not matched by the switch, since there is no
        /// default branch. SDK failures are thrown as InputParameterValidationException carrying
        /// the SDK return code.
        /// </summary>
        private List<uint> GetUserIds()
        {
            List<uint> data = new List<uint>();
            // The cast goes through int, so this works only while the numeric values of DeviceType
            // line up with those of DeviceTypeSDK1.
            switch ((DeviceTypeSDK1) (int) DeviceType)
            {
                // These six device types share one header layout, BEUserHdr, and one fetch call,
                // BS_GetAllUserHdrInfo.
                case DeviceTypeSDK1.BS_OLD:
                case DeviceTypeSDK1.XP2_C:
                case DeviceTypeSDK1.XP2_F:
                case DeviceTypeSDK1.BIO_ENTRYPASS_D:
                case DeviceTypeSDK1.FSF:
                case DeviceTypeSDK1.ULTRA_TOUCH_S_G:
                {
                    // enroll_count and max_enroll_count are fields shared by all branches.
                    // Resetting them keeps a value from an earlier call from sizing this buffer if
                    // the SDK leaves them untouched.
                    enroll_count = 0;
                    max_enroll_count = 0;
                    int retVal = SuprcaSdK1.BS_GetDBInfo(deviceHandle, ref enroll_count, ref max_enroll_count);
                    if (retVal != (int) RCM_E.RCM_SUCCESS)
                    {
                        // No unmanaged memory has been allocated yet, so this early throw has
                        // nothing to free.
                        var exRegister = new InputParameterValidationException(retVal, ControllerContext.Controller.ToString(),
                            ActionContext.Action.ToEnum<GeneralAction>(), "Cannot get user DB info")
                        {
                        };
                        ;
                        throw exRegister;
                    }
                    // The managed array and the unmanaged buffer are both sized from the count
                    // just returned. With a count of 0 the loop below never runs and the list
                    // stays empty.
                    BEUserHdr[] userHdrEx = new BEUserHdr[enroll_count];
                    IntPtr uHeaderBuffer =
                        Marshal.AllocCoTaskMem(enroll_count * Marshal.SizeOf(typeof(BEUserHdr)));
                    // The count is passed by ref, and the value written back is what bounds the
                    // copy loop below.
                    retVal = SuprcaSdK1.BS_GetAllUserHdrInfo(deviceHandle, uHeaderBuffer, ref enroll_count);
                    // RCM_NO_USER is accepted as a normal result, so an empty device produces an
                    // empty list rather than an exception.
                    if (retVal != (int) RCM_E.RCM_SUCCESS && retVal != (int) RCM_E.RCM_NO_USER)
                    {
                        // The buffer is freed before throwing, because after the throw nothing
                        // else holds the pointer.
                        Marshal.FreeCoTaskMem(uHeaderBuffer);
                        var exRegister = new InputParameterValidationException(retVal, ControllerContext.Controller.ToString(),
                            ActionContext.Action.ToEnum<GeneralAction>(), "Cannot get user header info")
                        {
                        };
                        ;
                        throw exRegister;
                    }
                    for (int i = 0; i < enroll_count; i++)
                    {
                        // Each header is read at base address plus i times the marshalled struct
                        // size. For example, with a 40-byte struct and a count of 3, entries are
                        // read at offsets 0, 40 and 80. Using ToInt64 keeps the pointer arithmetic
                        // from being cut short on 64-bit processes.
                        userHdrEx[i] =
                            (BEUserHdr) Marshal.PtrToStructure(
                                new IntPtr(uHeaderBuffer.ToInt64() + (i * Marshal.SizeOf(typeof(BEUserHdr)))),
                                typeof(BEUserHdr));

                        // This layout exposes the ID as userID, while the other header structs
                        // call it ID.
                        data.Add(userHdrEx[i].userID);
                    }
                    // The headers have already been copied into managed structs, so the unmanaged
                    // buffer can be released here.
                    Marshal.FreeCoTaskMem(uHeaderBuffer);

                    break;
                }
                // This device type uses the extended header layout BSUserHdrEx and the matching
                // BS_GetAllUserHdrInfoEx call. Apart from that, it follows the same query,
                // allocate, copy and free sequence.
                case DeviceTypeSDK1.BSP1:
                {
                    enroll_count = 0;
                    max_enroll_count = 0;

                    int retVal = SuprcaSdK1.BS_GetDBInfo(deviceHandle, ref enroll_count, ref max_enroll_count);
                    if (retVal != (int) RCM_E.RCM_SUCCESS)
                    {
                        var exRegister = new InputParameterValidationException(retVal, ControllerContext.Controller.ToString(),
                            ActionContext.Action.ToEnum<GeneralAction>(), "Cannot get user DB info")
                        {
                        };
                        ;
                        throw exRegister;
                    }
                    // The buffer size follows from the BSUserHdrEx layout, so it must match the
                    // struct that BS_GetAllUserHdrInfoEx writes.
                    BSUserHdrEx[] userHdrEx = new BSUserHdrEx[enroll_count];
                    IntPtr uHeaderBuffer = Marshal.AllocCoTaskMem(enroll_count * Marshal.SizeOf(typeof(BSUserHdrEx)));
                    retVal = SuprcaSdK1.BS_GetAllUserHdrInfoEx(deviceHandle, uHeaderBuffer, ref enroll_count);
                    if (retVal != (int) RCM_E.RCM_SUCCESS && retVal != (int) RCM_E.RCM_NO_USER)
                    {
                        Marshal.FreeCoTaskMem(uHeaderBuffer);
                        var exRegister = new InputParameterValidationException(retVal, ControllerContext.Controller.ToString(),
                            ActionContext.Action.ToEnum<GeneralAction>(), "Cannot get user header info")
                        {
                        };
                        ;
                        throw exRegister;
                    }
                    for (int i = 0; i < enroll_count; i++)
                    {
                        userHdrEx[i] =
                            (BSUserHdrEx) Marshal.PtrToStructure(
                                new IntPtr(uHeaderBuffer.ToInt64() + (i * Marshal.SizeOf(typeof(BSUserHdrEx)))),
                                typeof(BSUserHdrEx));

                        data.Add(userHdrEx[i].ID);
                    }
                    Marshal.FreeCoTaskMem(uHeaderBuffer);
                    break;
                }
                // This device type queries two databases. The second query overwrites both shared
                // count fields, so the Ext values are the ones that size the DSUserHdr buffer.
                case DeviceTypeSDK1.FaceStation:
                {
                    enroll_count = 0;
                    max_enroll_count = 0;

                    int retVal = SuprcaSdK1.BS_GetDBInfo(deviceHandle, ref enroll_count, ref max_enroll_count);
                    if (retVal != (int) RCM_E.RCM_SUCCESS)
                    {
                        var exRegister = new InputParameterValidationException(retVal, ControllerContext.Controller.ToString(),
                            ActionContext.Action.ToEnum<GeneralAction>(), "Cannot get user DB info")
                        {
                        };
                        ;
                        throw exRegister;
                    }
                    // A failure here has its own "Cannot get user Face info" message, which tells
                    // it apart from the first query's failure.
                    retVal = SuprcaSdK1.BS_GetDBInfoExt(deviceHandle, ref enroll_count, ref max_enroll_count);
                    if (retVal != (int) RCM_E.RCM_SUCCESS)
                    {
                        var exRegister = new InputParameterValidationException(retVal, ControllerContext.Controller.ToString(),
                            ActionContext.Action.ToEnum<GeneralAction>(), "Cannot get user Face info")
                        {
                        };
                        ;
                        throw exRegister;
                    }
                    DSUserHdr[] userHdrEx = new DSUserHdr[enroll_count];
                    IntPtr uHeaderBuffer = Marshal.AllocCoTaskMem(enroll_count * Marshal.SizeOf(typeof(DSUserHdr)));
                    // DS_GetAllUserHdrInfo writes DSUserHdr records. Its ref count is read back as
                    // the loop bound, just like in the other branches.
                    retVal = SuprcaSdK1.DS_GetAllUserHdrInfo(deviceHandle, uHeaderBuffer, ref enroll_count);
                    if (retVal != (int) RCM_E.RCM_SUCCESS && retVal != (int) RCM_E.RCM_NO_USER)
                    {
                        Marshal.FreeCoTaskMem(uHeaderBuffer);
                        var exRegister = new InputParameterValidationException(retVal, ControllerContext.Controller.ToString(),
                            ActionContext.Action.ToEnum<GeneralAction>(), "Cannot get user header info")
                        {
                        };
                        ;
                        throw exRegister;
                    }
                    for (int i = 0; i < enroll_count; i++)
                    {
                        userHdrEx[i] =
                            (DSUserHdr) Marshal.PtrToStructure(
                                new IntPtr(uHeaderBuffer.ToInt64() + (i * Marshal.SizeOf(typeof(DSUserHdr)))),
                                typeof(DSUserHdr));

                        data.Add(userHdrEx[i].ID);
                    }
                    Marshal.FreeCoTaskMem(uHeaderBuffer);
                    break;
                }
                // This device type reads its headers as XSUserHdr through XS_GetAllUserHdrInfo,
                // after the common BS_GetDBInfo count query.
                case DeviceTypeSDK1.XPass:
                {
                    enroll_count = 0;
                    max_enroll_count = 0;

                    int retVal = SuprcaSdK1.BS_GetDBInfo(deviceHandle, ref enroll_count, ref max_enroll_count);
                    if (retVal != (int) RCM_E.RCM_SUCCESS)
                    {
                        var exRegister = new InputParameterValidationException(retVal, ControllerContext.Controller.ToString(),
                            ActionContext.Action.ToEnum<GeneralAction>(), "Cannot get user DB info") 
                        {};;
                        throw exRegister;
                    }

                    XSUserHdr[] userHdrEx = new XSUserHdr[enroll_count];
                    IntPtr uHeaderBuffer = Marshal.AllocCoTaskMem(enroll_count * Marshal.SizeOf(typeof(XSUserHdr)));
                    // The count in enroll_count sizes the buffer before this call, and the call
                    // writes back the number of headers it returns.
                    retVal = SuprcaSdK1.XS_GetAllUserHdrInfo(deviceHandle, uHeaderBuffer, ref enroll_count);
                    if (retVal != (int) RCM_E.RCM_SUCCESS && retVal != (int) RCM_E.RCM_NO_USER)
                    {
                        Marshal.FreeCoTaskMem(uHeaderBuffer);
                        var exRegister = new InputParameterValidationException(retVal, ControllerContext.Controller.ToString(),
                            ActionContext.Action.ToEnum<GeneralAction>(), "Cannot get user header info")
                        {
                        };
                        ;
                        throw exRegister;
                    }
                    for (int i = 0; i < enroll_count; i++)
                    {
                        userHdrEx[i] =
                            (XSUserHdr) Marshal.PtrToStructure(
                                new IntPtr(uHeaderBuffer.ToInt64() + (i * Marshal.SizeOf(typeof(XSUserHdr)))),
                                typeof(XSUserHdr));

                        data.Add(userHdrEx[i].ID);
                    }

                    // The buffer is freed after the loop, so every ID must be copied out of it
                    // before this point.
                    Marshal.FreeCoTaskMem(uHeaderBuffer);
                    break;
                }
                // This device type pairs the BS2UserHdr layout with the XS2_GetAllUserHdrInfo
                // call. The struct type and the fetch call must be changed together or the offsets
                // will be wrong.
                case DeviceTypeSDK1.Xpass2:
                {
                    enroll_count = 0;
                    max_enroll_count = 0;
                    int retVal = SuprcaSdK1.BS_GetDBInfo(deviceHandle, ref enroll_count, ref max_enroll_count);
                    if (retVal != (int) RCM_E.RCM_SUCCESS)
                    {
                        var exRegister = new InputParameterValidationException(retVal, ControllerContext.Controller.ToString(),
                            ActionContext.Action.ToEnum<GeneralAction>(), "Cannot get user DB info")
                        {
                        };
                        ;
                        throw exRegister;
                    }
                    BS2UserHdr[] userHdrEx = new BS2UserHdr[enroll_count];

                    IntPtr uHeaderBuffer = Marshal.AllocCoTaskMem(enroll_count * Marshal.SizeOf(typeof(BS2UserHdr)));
                    // RCM_NO_USER is tolerated here as well, as in every branch, so an empty
                    // device is not an error.
                    retVal = SuprcaSdK1.XS2_GetAllUserHdrInfo(deviceHandle, uHeaderBuffer, ref enroll_count);
                    if (retVal != (int) RCM_E.RCM_SUCCESS && retVal != (int) RCM_E.RCM_NO_USER)
                    {
                        Marshal.FreeCoTaskMem(uHeaderBuffer);
                        var exRegister = new InputParameterValidationException(retVal, ControllerContext.Controller.ToString(),
                            ActionContext.Action.ToEnum<GeneralAction>(), "Cannot get user header info")
                        {
                        };
                        ;
                        throw exRegister;
                    }
                    for (int i = 0; i < enroll_count; i++)
                    {
                        userHdrEx[i] =
                            (BS2UserHdr) Marshal.PtrToStructure(
                                new IntPtr(uHeaderBuffer.ToInt64() + (i * Marshal.SizeOf(typeof(BS2UserHdr)))),
                                typeof(BS2UserHdr));

                        data.Add(userHdrEx[i].ID);
                    }

                    Marshal.FreeCoTaskMem(uHeaderBuffer);

                    break;
                }
                // This device type pairs the FSUserHdr layout with FS_GetAllUserHdrInfo, again
                // sized from the BS_GetDBInfo count.
                case DeviceTypeSDK1.Xstation2:
                {
                    enroll_count = 0;
                    max_enroll_count = 0;

                    int retVal = SuprcaSdK1.BS_GetDBInfo(deviceHandle, ref enroll_count, ref max_enroll_count);
                    if (retVal != (int) RCM_E.RCM_SUCCESS)
                    {
                        var exRegister = new InputParameterValidationException(retVal, ControllerContext.Controller.ToString(),
                            ActionContext.Action.ToEnum<GeneralAction>(), "Cannot get user DB info")
                        {
                        };
                        ;
                        throw exRegister;
                    }
                    FSUserHdr[] userHdrEx = new FSUserHdr[enroll_count];
                    IntPtr uHeaderBuffer = Marshal.AllocCoTaskMem(enroll_count * Marshal.SizeOf(typeof(FSUserHdr)));
                    // The SDK fills the buffer and writes back the returned count, which bounds
                    // the copy loop below.
                    retVal = SuprcaSdK1.FS_GetAllUserHdrInfo(deviceHandle, uHeaderBuffer, ref enroll_count);
                    if (retVal != (int) RCM_E.RCM_SUCCESS && retVal != (int) RCM_E.RCM_NO_USER)
                    {
                        Marshal.FreeCoTaskMem(uHeaderBuffer);
                        var exRegister = new InputParameterValidationException(retVal, ControllerContext.Controller.ToString(),
                            ActionContext.Action.ToEnum<GeneralAction>(), "Cannot get user header info")
                        {
                        };
                        ;
                        throw exRegister;
                    }
                    for (int i = 0; i < enroll_count; i++)
                    {
                        userHdrEx[i] =
                            (FSUserHdr) Marshal.PtrToStructure(
                                new IntPtr(uHeaderBuffer.ToInt64() + (i * Marshal.SizeOf(typeof(FSUserHdr)))),
                                typeof(FSUserHdr));

                        data.Add(userHdrEx[i].ID);
                    }

                    // This is the last release of the unmanaged buffer on the success path of this
                    // branch.
                    Marshal.FreeCoTaskMem(uHeaderBuffer);


                    break;
                }
            }

            // The IDs keep the order in which the SDK wrote the headers into the buffer.
            return data;
        }
    }
}
