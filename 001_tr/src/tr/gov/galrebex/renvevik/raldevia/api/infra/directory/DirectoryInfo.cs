/*
 * Declares read-only getters for a type, port, IP, user name and password, all strings except the
 * int port.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.directory
{
	public interface DirectoryInfo
	{
		string getType();

		int getPort();

		string getIP();

		string getUserName();

		string getUserPassword();
	}
}
