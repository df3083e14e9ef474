/*
 * Defines the response and upload shapes for floor, table and device data from the account API,
 * plus a Device helper that reads device lists. Most response types share the data, message and
 * retcode fields. getDevice builds its request from the provisioned acct base address and sends
 * the authorization header. Any exception is turned into a result with ExpectationFailed and a
 * null response, so callers check the result instead of catching.
 */
using MELTETIX.ModooPos.App.common;
using MELTETIX.ModooPos.App.model.db;
using MELTETIX.ModooPos.App.model.openapi;
using MELTETIX.ModooPos.App.prvision;
using log4net;
using System.Collections.Generic;
using System;

namespace MELTETIX.ModooPos.App.openapi.acct
{
	public class TableCommonRes
	{
		public Data data { get; set; }
		public string message { get; set; }
		public int retcode { get; set; }
	}

	/// <summary>
	/// Has no members, so it carries no fields from the response body.
	/// </summary>
	public class Data
	{
		
	}

	public class TableInfoRes
	{
		public Data data { get; set; }

		public List<FloorInfoRes> floors { get; set; }

		public string message { get; set; }

		public int retcode { get; set; }
	}
	
	public class FloorInfoRes
	{
		public string create_date { get; set; }
		public int display_order { get; set; }
		public string floor_color { get; set; }
		public int floor_cols { get; set; }
		public string floor_id { get; set; }
		public string floor_name { get; set; }
		public int floor_rows { get; set; }
		public string floor_status { get; set; }
		public List<TTable> tables { get; set; }
		public string update_date { get; set; }
	}

	public class TableLastUpdateInfoRes
	{
		public Data data { get; set; }
		public UpdateInfo update_info { get; set; }
		public string message { get; set; }
		public int retcode { get; set; }
	}

	public class UpdateInfo
	{
		public Boolean data_exist { get; set; }
		/// <summary>
		/// Nullable, so an absent date can be held without falling back to DateTime's default
		/// value.
		/// </summary>
		public DateTime? update_date { get; set; }
		public string user_id { get; set; }
	}

	public class UploadTableInfo
	{
		public List<TFloor> floor_list { get; set; }
		public List<TTable> table_list { get; set; }
	}

	public class LinkOrderTabData
	{
		public string floor_id { get; set; }
		public string table_id { get; set; }
		public string device_id { get; set; }
	}
	
	public class Device
	{
		public static string m_ServerUri = "";
		
		public static string GetUri()
		{
			// Each call overwrites the shared static field; getDevice reads Provision.acct
			// directly and does not use it.
			m_ServerUri = ProvisionManager.Provision.acct;
			return m_ServerUri;
		}
		
		public static RestApiResult<DeviceInfoRes> getDevice(string authorization, string option, string use_flag)
		{
			try {
				// With System.Uri's relative resolution, a base ending in a slash keeps its last
				// segment, while a base without one has that segment replaced by "device/...".
				RestApiResult<DeviceInfoRes> ret = OpenApi.callApiGet<DeviceInfoRes>(
					new Uri(new System.Uri(ProvisionManager.Provision.acct), string.Format("device/{0}/{1}", option, use_flag)),
						new Dictionary<string, string> {
						{"authorization", authorization}
					}, 60);
				
				return ret;
			} catch (System.Exception ex) {
				// Callers must check StatusCode or a null response, because the exception text is
				// kept only in message.
				RestApiResult<DeviceInfoRes> ret = new RestApiResult<DeviceInfoRes>();
				ret.StatusCode = System.Net.HttpStatusCode.ExpectationFailed;
				ret.message = ex.Message;
				ret.response = null;
				return ret;
			}
		}


		public static RestApiResult<DeviceInfoRes> getDeviceOrderTab(string use_flag)
		{
			// Uses the current login's authorization and the fixed option "order_tab".
			return getDevice(GlobalValue.LoginAuthorization, "order_tab", use_flag);
		}

		
		
	}

	public class DeviceInfoRes
	{
		public Data data { get; set; }

		public List<TDevice> device_list { get; set; }

		public string message { get; set; }

		public int retcode { get; set; }
	}
}
