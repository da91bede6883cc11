/*
 * Returns the device identifier that SystemInfo reports.
 */
using UnityEngine;

public class DeviceIdProvider
{
	public string GetDeviceId()
	{
		return SystemInfo.deviceUniqueIdentifier;
	}
}
