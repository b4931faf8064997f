/*
 * Finds a USB device on Linux by matching vendor and product numbers against the entries under
 * /sys/bus/usb/devices/, then copies that entry's attribute files into public string fields.
 * ScanForDevice walks the entries and reads each attribute through readFile, which turns a
 * missing, directory or unreadable path into an empty string. Fields keep their values between
 * calls, so a scan that finds nothing can leave data from the last entry examined.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Runtime;

using java.io;

using File = java.io.File;

namespace com.mirilio.ccid {
	public sealed class UsbDeviceInfo : global::java.lang.Object {
		/// <summary>
		/// Each field holds the trimmed text of the attribute file read for it, or "" if that file
		/// could not be read. Fields stay null until ScanForDevice sets them.
		/// </summary>
		public string VendorId;
		public string ProductId;
		public string Product;
		public string Manufacturer;
		public string Serial;
		public string Speed;
		public string DeviceClass;
		public string DeviceProtocol;
		public string MaxPower;
		public string DeviceSubClass;
		public string BusNum;
		public string DevNum;
		public string Version;
		public string SysPath;

		/// <summary>
		/// Reads the whole file in 1024-char chunks. It returns "" rather than null on failure, so
		/// callers can compare against "" without a null check.
		/// </summary>
		private static string readFile(string sPath) {
			File file;
			if (!(file = new File(sPath)).exists()) {
				return "";
			}
			if (file.isDirectory()) {
				return "";
			}
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(1000);
			string str;
			try {
				BufferedReader reader = new BufferedReader(new FileReader(sPath));
				char[] array = new char[1024];
				int num;
				while ((num = reader.read(array)) != -1) {
					string str2 = java.lang.String.valueOf(array, 0, num);
					stringBuffer.append(str2);
					array = new char[1024];
				}

				reader.close();
			} catch (FileNotFoundException) {
				return "";
			} catch (IOException) {
				return "";
			}

			// Trimming drops surrounding whitespace such as a trailing newline, so "08e6\n"
			// becomes "08e6" before it is parsed as hex.
			return (str = stringBuffer.toString()) == null ? "" : java.lang.String.instancehelper_trim(str);
		}

		public UsbDeviceInfo() {
		}

		/// <summary>
		/// i1 is compared to the vendor number and i2 to the product number. The method returns
		/// true at the first matching entry in listing order and false if nothing matches or
		/// anything throws.
		/// </summary>
		public bool ScanForDevice(int i1, int i2) {
			try {
				File file = new File("/sys/bus/usb/devices/");
				if (!file.isDirectory()) {
					return false;
				}
				File[] files = file.listFiles();
				for (int j = 0; j < files.Length; j++) {
					file = files[j];
					if (!java.lang.String.instancehelper_equals(".", (object)file.getName()) && !java.lang.String.instancehelper_equals("..", (object)file.getName())) {
						string path = new java.lang.StringBuilder(java.lang.String.valueOf((object)file.getAbsolutePath())).append(File.separator).toString();
						// SysPath is set before the match test, so after a failed scan it names
						// the last entry examined.
						SysPath = path;
						this.VendorId = readFile(new java.lang.StringBuilder(path).append("idVendor").toString());
						this.ProductId = readFile(new java.lang.StringBuilder(path).append("idProduct").toString());
						// The match needs both vendor and product, so a device matching only one of the two
						// numbers is skipped. Both values are parsed as hex, e.g. "08e6" gives
						// 2278. A non-hex value throws and ends the whole scan with false.
						if (this.VendorId != "" && this.ProductId != "" && (java.lang.Integer.parseInt(this.VendorId, 16) == i1 && java.lang.Integer.parseInt(this.ProductId, 16) == i2)) {
							// The remaining attributes are read only for the matching entry.
							BusNum = readFile(new java.lang.StringBuilder(path).append("busnum").toString());
							DeviceClass = readFile(new java.lang.StringBuilder(path).append("bDeviceClass").toString());
							DevNum = readFile(new java.lang.StringBuilder(path).append("devnum").toString());
							DeviceProtocol = readFile(new java.lang.StringBuilder(path).append("bDeviceProtocol").toString());
							DeviceSubClass = readFile(new java.lang.StringBuilder(path).append("bDeviceSubClass").toString());
							MaxPower = readFile(new java.lang.StringBuilder(path).append("bMaxPower").toString());
							Product = readFile(new java.lang.StringBuilder(path).append("product").toString());
							Manufacturer = readFile(new java.lang.StringBuilder(path).append("manufacturer").toString());
							Serial = readFile(new java.lang.StringBuilder(path).append("serial").toString());
							Speed = readFile(new java.lang.StringBuilder(path).append("speed").toString());
							Version = readFile(new java.lang.StringBuilder(path).append("version").toString());
							return true;
						}
					}
				}
				return false;
			} catch (Exception) {
				return false;
			}
		}
	}
}
