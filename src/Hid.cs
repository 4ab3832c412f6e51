using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace DM2App
{
	/// <summary>
	/// This class facilitates accessing the SetupAPI and Kernel32 API methods through the Api wrapper class.
	/// </summary>
	public class Hid
	{
		// Private vars
		const uint c_FeatureReportRetries = 3;
		private Guid m_HidGuid;
		private SafeFileHandle m_DeviceHandle = null;
		private Api.HIDP_CAPS m_Capabilities = new Api.HIDP_CAPS();
		private Api.HIDD_ATTRIBUTES m_DeviceAttributes = new Api.HIDD_ATTRIBUTES();

		// For exception handling
		const string ModuleName = "Hid";

		/// <summary>
		/// VariableName:  Late the value of isOpen is being detected using the IsOpen property inside the class.
		/// This could potentially faile if the handle is marked invalid/null
		/// </summary>
		internal bool IsOpen { get { return isOpen; } }
		private string m_DevicePathName = string.Empty;
		private bool isOpen = false;
		
		//--------------------------------------------------------------------------
		/// <summary>
		///     Constructor.
		///     Calls SetupAPI HidD_GetHidGuid
		/// </summary>
		/// <returns>
		///     GUID of HID group.
		/// </returns>
		//--------------------------------------------------------------------------
		public Hid()
		{
			// Filled in by HidD_GetHidGuid; this GUID is later used to enumerate HID interfaces.
			m_HidGuid = Guid.Empty;
			Api.HidD_GetHidGuid(ref m_HidGuid);
		}

		/// <summary>
		/// Wrapper for SetupAPI determining class GUID of HID group.
		/// Calls SetupAPI HidD_GetHidGuid
		/// </summary>
		/// <returns>
		/// GUID of HID group.
		/// </returns>
		public Guid HidClassGuid
		{
			get { return m_HidGuid; }
		}

		/// <summary>
		/// Finds the device driver handle of the device if it exists
		/// </summary>
		/// <param name="unVendorID"></param>
		/// <param name="unProductID"></param>
		/// <returns></returns>
		public bool OpenDevice(uint unVendorID, uint unProductID)
		{
			// Allocate memory for Security Attribute structure
			var securityAttributes = new Api.SECURITY_ATTRIBUTES();
			securityAttributes.lpSecurityDescriptor = IntPtr.Zero;
			securityAttributes.bInheritHandle = true;
			// nLength must be the marshalled size of the structure for CreateFile to accept it.
			securityAttributes.nLength = (uint)Marshal.SizeOf(securityAttributes);

			//use a flag to exit loops early to avoid redundant checks
			bool blnDeviceFound = false;

			// attempt to close the device handle before performing device driver check
			CloseDevice(m_DeviceHandle);
			isOpen = false;

			// Exceptions are only logged here, so a failure shows up to the caller as a plain
			// false.
			try
			{
				//step 1: get an array list of device paths for all the HID class devices connected

				int Result;
				System.Collections.ArrayList DevicePathNameArray = UsbFindDevices(m_HidGuid);
				Microsoft.Win32.SafeHandles.SafeFileHandle hidHandle = null;

				//step 2: iterate the list and for each one, get its capabilities
				foreach (string DevicePath in DevicePathNameArray)
				{
					hidHandle = Api.CreateFile(DevicePath, Api.GENERIC_READ | Api.GENERIC_WRITE, Api.FILE_SHARE_READ | Api.FILE_SHARE_WRITE, ref securityAttributes, Api.OPEN_EXISTING, 0x40000000, IntPtr.Zero);
                   	if (!hidHandle.IsInvalid)
					{
						//a hid device handle obtained
						//extract it's attributes to decide if it's the device being searched for
						m_DeviceAttributes.Size = Marshal.SizeOf(m_DeviceAttributes);
						// Size must be set before the call, or HidD_GetAttributes fails and
						// returns 0.
						Result = Api.HidD_GetAttributes(hidHandle, ref m_DeviceAttributes);

						// If API was able to get attribute structure
						if (Result != 0)
						{
							// Display attribuutes retrieved
							Debug.WriteLine("");
							Debug.WriteLine("Vendor ID: 0x" + m_DeviceAttributes.VendorID.ToString("x4"));
							Debug.WriteLine("Product ID: 0x" + m_DeviceAttributes.ProductID.ToString("x4"));
							Debug.WriteLine("Version Number: " + m_DeviceAttributes.VersionNumber.ToString("x"));
							// This prints the previously stored handle, not the one being
							// examined.
							Debug.WriteLine("HID Handle: " + m_DeviceHandle);

							//get rid of the high weight 0xffff portions of the product/vendor ids and typecast the rest to ints for comparison
							uint unAttrVID = (uint)(m_DeviceAttributes.VendorID & 0xFFFF);
							uint unAttrPID = (uint)(m_DeviceAttributes.ProductID & 0xFFFF);

							//compare the attributes to the device being detected
							if (unAttrVID == unVendorID && unAttrPID == unProductID)
							{
								m_Capabilities = GetDeviceCapabilities(hidHandle);
								// A device with matching IDs is accepted only if its top-level
								// collection has usage page 0xFF00, which is vendor-defined in
								// HID. Other collections with the same VID/PID are skipped and
								// closed.
								if (m_Capabilities.UsagePage == 0xFF00)
								{
									Debug.WriteLine("Device detected and opened");
									blnDeviceFound = true;
									// The matching handle is kept, and break skips the CloseDevice
									// below, so this object owns it until the next OpenDevice or
									// CloseDevice.
									m_DeviceHandle = hidHandle;
									m_DevicePathName = DevicePath;
									isOpen = true;
									break;
								}
							}
							else
							{
								Debug.WriteLine("Unknown device.");
							}
						}

						//clean up the unused HID instance
						CloseDevice(hidHandle);
					}

				}

				Debug.WriteLine("");
				// Returns false when no path matched; m_DeviceHandle is then left as it was after
				// closing.
				if (!blnDeviceFound || m_DeviceHandle is null)
				{
					Debug.WriteLine("Device not found.");
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(MethodBase.GetCurrentMethod() + ": " + ex);
			}
			//let the calling code know whether or not the device was detected
			return blnDeviceFound;
		}


		/// <summary>
		/// Closes an open handle.
		/// </summary>
		/// <param name="Handle">Handle to close</param>
		public void CloseDevice(SafeFileHandle Handle)
		{
			if (Handle != null)
			{
				if (!Handle.IsClosed)
				{
					Handle.Close();
					// The stored path is cleared whenever any still-open handle is closed here,
					// including the temporary handles from the search loops.
					m_DevicePathName = string.Empty;
				}
				// This only clears the local parameter; the caller's reference, including
				// m_DeviceHandle, still points at the closed handle.
				Handle = null;
			}
		}

		/// <summary>
		/// Wrapper for SetupAPI to find devices. 
		/// Creates a interface information device. 
		/// calls various SetupAPI methods enumerate and get device paths.
		/// Based on the guide to use Setup APIs defined by MS and is distributed as part of the driver kit
		/// http://download.microsoft.com/download/9/c/5/9c5b2167-8017-4bae-9fde-d599bac8184a/SetupDiFAQ.doc
		/// </summary>
		/// <returns>
		/// String list of paths of all devices found.
		/// </returns>
		#region FindDevice

		public ArrayList UsbFindDevices(Guid Guid)
		{
			bool Result;
			ArrayList InstalledDevicePathList = new ArrayList();
			IntPtr hInfo = IntPtr.Zero;
			IntPtr MemberInfo = IntPtr.Zero;

			try
			{
				hInfo = Api.SetupDiGetClassDevs(ref Guid, "", IntPtr.Zero, Api.DIGCF_INTERFACEDEVICE | Api.DIGCF_PRESENT);//keep only device that are present in the system
				// SetupDiGetClassDevs signals failure with INVALID_HANDLE_VALUE, not zero.
				if (hInfo.ToInt64() == Api.INVALID_HANDLE_VALUE)
				{
					throw new UsbException(string.Format("{0} API (SetupDiGetClassDevs) Last Error: {1}", MethodBase.GetCurrentMethod(), Marshal.GetLastWin32Error()));
				}

				uint MemberIndex = 0;

				Api.SP_DEVICE_INTERFACE_DATA DIData = new Api.SP_DEVICE_INTERFACE_DATA();
				// cbSize must be set before the first enumeration call, or the API rejects the
				// structure. The same structure is reused for every index.
				DIData.cbSize = (uint)Marshal.SizeOf(DIData);

				while (true)
				{
					// A false result ends the enumeration. That covers running past the last
					// interface as well as any other failure, and the list gathered so far is
					// returned.
					Result = Api.SetupDiEnumDeviceInterfaces(hInfo, IntPtr.Zero, ref Guid, MemberIndex, ref DIData);

					if (Result)
					{
						uint RequiredSize = 0;
						// This first call passes no buffer, so it is expected to fail with
						// ERROR_INSUFFICIENT_BUFFER and only fill RequiredSize. Any other error is
						// fatal.
						Result = Api.SetupDiGetDeviceInterfaceDetail(hInfo, ref DIData, IntPtr.Zero, 0, ref RequiredSize, IntPtr.Zero);

						if (!Result && Marshal.GetLastWin32Error() != Api.ERROR_INSUFFICIENT_BUFFER)
							throw new UsbException(string.Format("{0} API (SetupDiGetDeviceInterfaceDetail) Last Error: {1}", MethodBase.GetCurrentMethod(), Marshal.GetLastWin32Error()));

						// 2. Now we know the size, allocate the required buffer and get the device interface details.
						// cbsize has to be 5 or 8 depending on bitness
						// because cbSize constant has to be sizeof(SP_INTERFACE_DEVICE_DETAIL_DATA) = 4 + 1 (or 4) = 5 or 8
						Api.SP_DEVICE_INTERFACE_DETAIL_DATA detailData = new Api.SP_DEVICE_INTERFACE_DETAIL_DATA();
						detailData.cbSize = (uint)Marshal.SizeOf(detailData);

						MemberInfo = Marshal.AllocHGlobal((int)RequiredSize);
						// The value written into the first DWORD is the size the API expects for
						// the detail structure, not the buffer size. On 64-bit it is always 8; on
						// 32-bit it is 4 + Marshal.SystemDefaultCharSize. Any other value makes
						// the following call fail.
						Marshal.WriteInt32(MemberInfo, (IntPtr.Size == 4) ? (4 + Marshal.SystemDefaultCharSize) : 8);
						// RequiredSize from the sizing call is passed back unchanged, so the
						// buffer holds the cbSize DWORD plus the whole null-terminated path.
						Result = Api.SetupDiGetDeviceInterfaceDetail(hInfo, ref DIData, MemberInfo, RequiredSize, ref RequiredSize, IntPtr.Zero);
						if (!Result) throw new UsbException(string.Format("{0} API (SetupDiGetDeviceInterfaceDetail) Last Error: {1}", MethodBase.GetCurrentMethod(), Marshal.GetLastWin32Error()));

						//need to skip over the first bytes containing the copy of cbSize
						IntPtr pDevicePathName = new IntPtr(MemberInfo.ToInt64() + 4);
						// The path starts right after the 4-byte cbSize field and is read up to
						// its null terminator.
						InstalledDevicePathList.Add(Marshal.PtrToStringAuto(pDevicePathName));

						// Freed on every pass and reset to zero, so the finally block only frees a
						// buffer left behind by an exception.
						Marshal.FreeHGlobal(MemberInfo);
						MemberInfo = IntPtr.Zero;
					}
					else
						//0 implies failure which indicates that the device was not found.
						break;

					MemberIndex++;
				}
			}
			catch (Exception ex)
			{
				// UsbException reaches the caller. Any other exception is only logged, and the
				// partial path list is returned.
				if (ex is UsbException) throw;
				Debug.WriteLine(MethodBase.GetCurrentMethod() + ": " + ex);

			}
			finally
			{
				if (MemberInfo != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(MemberInfo);
				}
				// The device info list is destroyed whether enumeration succeeded or threw.
				if (hInfo != IntPtr.Zero)
				{
					Api.SetupDiDestroyDeviceInfoList(hInfo);
				}
			}

			return InstalledDevicePathList;
		}
		#endregion

		/// <summary>
		/// Gets feature found in feature reports of the device. 
		/// </summary>
		/// <param name="ReportID">Report ID of the feature</param>
		/// <param name="Bytes">Number of report bytes to return</param>
		/// <returns>Report bytes in a byte array</returns>
		#region GetFeatureReport
		public byte[] GetFeatureReport(byte ReportID, byte Bytes)
		{
			// Uses the class default retry count.
			return GetFeatureReport(ReportID, Bytes, c_FeatureReportRetries);
		}

		public byte[] GetFeatureReport(byte ReportID, byte Bytes, uint Retries)
		{
			bool Result = false;
			int ErrorCode = 0;

			Debug.Assert(Bytes <= m_Capabilities.FeatureReportByteLength);
			// One byte more than the feature length, because byte 0 carries the report ID.
			// Example: FeatureReportByteLength 64 gives a 65-byte buffer with data in bytes 1..64.
			byte[] ReportBuffer = new byte[m_Capabilities.FeatureReportByteLength + 1];//bytes to recieve the report from HidD_GetFeature

			// The first byte is the report number
			ReportBuffer[0] = ReportID;

			// Allow for retries.
			for (uint i = 0; i < Retries; i++)
			{
				Result = Api.HidD_GetFeature(m_DeviceHandle, ref ReportBuffer[0], ReportBuffer.Length);
				if (Result)
				{
					// Leave loop
					break;
				}
				else
				{
					ErrorCode = Marshal.GetLastWin32Error();
				}
			}

			// Check the results of the call
			byte[] BytesRead = new byte[Bytes];
			if (Result)
			{
				// The device echoes the report ID in byte 0. A mismatch means the data belongs to
				// another report, so it is rejected rather than copied.
				if (ReportID != ReportBuffer[0]) throw new UsbException(string.Format("{0} - Report ID incorrect. Sent: {1} Received: {2}", MethodBase.GetCurrentMethod(), ReportID, ReportBuffer[0]));
				//copy read bytes skipping over report ID byte
				for (int i = 0; i < Bytes; i++)
					BytesRead[i] = ReportBuffer[i + 1];
			}
			else
			{
				// ErrorCode holds the Win32 error from the last failed attempt only.
				throw new UsbException(MethodBase.GetCurrentMethod() + " - HidD API error: " + ErrorCode);
			}

			return BytesRead;
		}
		#endregion

		/// <summary>
		/// Sends scpecified HID class API control transfer over configuration pipe 0 which implements the report protocol. 
		/// Use this request for GET/SET operations on reports.
		/// </summary>
		/// <param name="ReportID">Report ID byte to send.</param>
		/// <param name="ReportData">Report byte array to send.</param>
		#region SetFeatureReport
		public void SetFeatureReport(byte ReportID, byte[] ReportData)
		{
			bool blnSuccess = false;
			int lngLastError = 0;

			// Validate!
			if (m_Capabilities.FeatureReportByteLength <= ReportData.Length) throw new UsbException($"{MethodBase.GetCurrentMethod()} - Report {ReportID} byte length {m_Capabilities.FeatureReportByteLength}, data length {ReportData.Length}");

			// REQUIRED: Must shift the array data to accommodate ReportId that must be 1st byte per API documentation
			byte[] ReportBuffer;
			try
			{
				// Create byte array to accommodate the report data + 1 for byte i.e. Report ID
				ReportBuffer = new byte[m_Capabilities.FeatureReportByteLength];
				// The report ID must be the first byte; the data is copied in from index 1.
				ReportBuffer[0] = ReportID;
				ReportData.CopyTo(ReportBuffer, 1);
			}
			catch (Exception ex)
			{
				throw new UsbException(MethodBase.GetCurrentMethod().ToString(), ex);
			}

			// Allow for retries.
			for (UInt32 i = 0; i < c_FeatureReportRetries; i++)
			{
				// Sends only the ID byte plus the data, not the whole buffer. Example: 10 data
				// bytes send a length of 11.
				blnSuccess = Api.HidD_SetFeature(m_DeviceHandle, ref ReportBuffer[0], ReportData.Length + 1);
				lngLastError = Marshal.GetLastWin32Error();
				if (blnSuccess) break;
				lngLastError = Marshal.GetLastWin32Error();
			}

			//if not successful in sending feature then raise exception
			if (!blnSuccess)
			{
				throw new UsbException(MethodBase.GetCurrentMethod() + " - HidD API error: " + lngLastError);
			}
		}

		#endregion

		#region Accessors
		public string DevicePathName { get { return m_DevicePathName; } }
		#endregion

		#region Methods

		/// <summary>
		/// Attempt to flush queue
		/// </summary>
		/// <param name="Handle">File Handle</param>
		/// <returns>True if successful.</returns>
		internal bool FlushQueue(int Handle)
		{
			bool blnSuccess = false;
			try
			{
				blnSuccess = Api.HidD_FlushQueue(Handle);
			}
			catch (Exception ex)
			{
				// Exceptions are shown to the user in a message box, and the method then returns
				// false.
				HandleException("Hid:" + MethodBase.GetCurrentMethod(), ex);
			}

			return blnSuccess;
		}
		#endregion

		/// <summary>
		/// Get a device's capabilities.
		/// </summary>
		/// <param name="Handle">Handle to the opened device.</param>
		/// <returns>Device capabilities structure.</returns>
		#region GetDeviceCapabilities
		private Api.HIDP_CAPS GetDeviceCapabilities(System.Runtime.InteropServices.SafeHandle Handle)
		{
			IntPtr PreparsedData = new IntPtr();
			int Result;
			bool blnSuccess = false;
			Api.HIDP_CAPS myDevCap = new Api.HIDP_CAPS();

			try
			{
				//Get the Win32 preparsed data structures for a device interface's top-level collections 
				if (Handle != null) blnSuccess = Api.HidD_GetPreparsedData(Handle, ref PreparsedData);

				//Get a device's capabilities
				Result = Api.HidP_GetCaps(PreparsedData, ref myDevCap);

				// Display the capabilities of this device.
				if (Result != 0)
				{

					Debug.WriteLine("Device Capabilities:");
					Debug.WriteLine("\tUsage: " + myDevCap.Usage.ToString("x"));
					Debug.WriteLine("\tUsage Page: " + myDevCap.UsagePage.ToString("x"));
					Debug.WriteLine("\tInput Report Byte Length: " + myDevCap.InputReportByteLength.ToString());
					Debug.WriteLine("\tOutput Report Byte Length: " + myDevCap.OutputReportByteLength.ToString());
					Debug.WriteLine("\tFeature Report Byte Length: " + myDevCap.FeatureReportByteLength.ToString());
					Debug.WriteLine("\tNumber of Link Collection Nodes: " + myDevCap.NumberLinkCollectionNodes.ToString());
					Debug.WriteLine("\tNumber of Input Button Caps: " + myDevCap.NumberInputButtonCaps.ToString());
					Debug.WriteLine("\tNumber of Input Value Caps: " + myDevCap.NumberInputValueCaps.ToString());
					Debug.WriteLine("\tNumber of Input Data Indices: " + myDevCap.NumberInputDataIndices.ToString());
					Debug.WriteLine("\tNumber of Output Button Caps: " + myDevCap.NumberOutputButtonCaps.ToString());
					Debug.WriteLine("\tNumber of Output Value Caps: " + myDevCap.NumberOutputValueCaps.ToString());
					Debug.WriteLine("\tNumber of Output Data Indices: " + myDevCap.NumberOutputDataIndices.ToString());
					Debug.WriteLine("\tNumber of Feature Button Caps: " + myDevCap.NumberFeatureButtonCaps.ToString());
					Debug.WriteLine("\tNumber of Feature Value Caps: " + myDevCap.NumberFeatureValueCaps.ToString());
					Debug.WriteLine("\tNumber of Feature Data Indices: " + myDevCap.NumberFeatureDataIndices.ToString());
					Debug.WriteLine("");
				}

				//Free HIDP resources.
				blnSuccess = Api.HidD_FreePreparsedData(ref PreparsedData);
			}
			catch (Exception ex)
			{
				// Any failure is wrapped as UsbException, so OpenDevice and FindDevice catch it
				// and log it as "not found".
				throw new UsbException(MethodBase.GetCurrentMethod().ToString(), ex);
			}

			//let the calling code know whether or not the device was detected
			return myDevCap;
		}
		#endregion

		/// <summary>
		/// Find the device driver handle of the device 
		/// </summary>
		/// <param name="unVendorID"></param>
		/// <param name="unProductID"></param>
		/// <returns></returns>
		public bool FindDevice(uint unVendorID, uint unProductID)
		{
			// Allocate memory for Security Attribute structure
			var securityAttributes = new Api.SECURITY_ATTRIBUTES();
			securityAttributes.lpSecurityDescriptor = IntPtr.Zero;
			securityAttributes.bInheritHandle = true;
			securityAttributes.nLength = (uint)Marshal.SizeOf(securityAttributes);

			//Initialize data-structures for device detection
			Api.HIDD_ATTRIBUTES Attributes = new Api.HIDD_ATTRIBUTES();
			Api.HIDP_CAPS DeviceCapabilities;

			//use a flag to exit loops early to avoid redundant checks
			bool blnDeviceFound = false;

			// See if we are currently connected to a device already 
			if (IsOpen && (m_DeviceAttributes.VendorID & 0xFFFF) == unVendorID && (m_DeviceAttributes.ProductID & 0xFFFF) == unProductID)
			{
				blnDeviceFound = true;
			}
			else
				try
				{
					//compare the attributes to the device being detected                  
					int Result;
					System.Collections.ArrayList DevicePathNameArray = UsbFindDevices(m_HidGuid);
					Microsoft.Win32.SafeHandles.SafeFileHandle hidHandle = null;

					//iterate the loop and for each one, get its capabilities
					foreach (string DevicePath in DevicePathNameArray)
					{
						hidHandle = Api.CreateFile(DevicePath, Api.GENERIC_READ | Api.GENERIC_WRITE, Api.FILE_SHARE_READ | Api.FILE_SHARE_WRITE, ref securityAttributes, Api.OPEN_EXISTING, 0x40000000, IntPtr.Zero);
						if (!hidHandle.IsInvalid)
						{
							//a hid device found
							//extract it's attributes to decide if it's the device being searched for
							Attributes.Size = Marshal.SizeOf(Attributes);
							Result = Api.HidD_GetAttributes(hidHandle, ref Attributes);

							// If the API call successfully returned the attribute structure 
							if (Result != 0)
							{
								//get rid of the high weight FF portions of the product/vendor ids
								uint unAttrVID = (uint)(Attributes.VendorID & 0xFFFF);
								uint unAttrPID = (uint)(Attributes.ProductID & 0xFFFF);
								//compare the attributes to the device being searched for
								if (unAttrVID == unVendorID && unAttrPID == unProductID)
								{
									DeviceCapabilities = GetDeviceCapabilities(hidHandle);
									if (DeviceCapabilities.UsagePage == 0xFF00)
									{
										blnDeviceFound = true;
										// FindDevice only checks for presence: the matching handle
										// is closed before leaving the loop, and no state of this
										// object is kept.
										CloseDevice(hidHandle);
										break;
									}
								}
							}
							//free the memory used by the object before asking for next device driver.
							CloseDevice(hidHandle);
						}

					}
				}
				catch (Exception ex)
				{
					Debug.WriteLine(MethodBase.GetCurrentMethod() + ": " + ex);
				}

			//let the calling code know whether or not the device was detected
			return blnDeviceFound;
		}

		/// <summary>
		/// Handles exception by showing message box and logging with log writer
		/// </summary>
		/// <param name="moduleName">Module name of exception</param>
		/// <param name="e">The exception to handle</param>
		public static void HandleException(string moduleName, Exception e)
		{
			try
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("Exception: ");
				builder.Append(e.Message);
				builder.Append(Environment.NewLine);
				builder.Append("Module: ");
				builder.Append(moduleName);
				builder.Append(Environment.NewLine);
				builder.Append("Method: ");
				// TargetSite can be null, for instance for an exception that was never thrown, so
				// the method name may be empty.
				builder.Append(e.TargetSite?.Name);

				var Text = builder.ToString();

				const string strCaption = "Unexpected Exception";

				// The box is modal and blocks the calling thread until the user dismisses it.
				MessageBox.Show(Text, strCaption, MessageBoxButtons.OK);

				Debug.Write(Text);
			}
			finally
			{

			}
		}
	}

	/// <summary>
	/// Error type for HID and SetupAPI failures. OpenDevice and FindDevice log it, while
	/// UsbFindDevices passes it on.
	/// </summary>
	class UsbException : System.ApplicationException
	{
		public UsbException(string Message) : base(Message) { }
		public UsbException(string Message, Exception innerException) : base(Message, innerException) { }
	}
}
