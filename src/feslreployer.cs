namespace fe
{
	using System;
	
	namespace bare
	{
		enum status : uint
		{
			OK,
			QUIT,
			ERR
		}
	}
	
	// Checks each line of a session: brackets opened on one line may be closed on a later one.
	class feslreployer : IDisposable
	{
		public delegate void validationfeedbackfunc(string r, uint s);
		
		// The brackets still open in the session, innermost last.
		private string o = "";
		
		public bare.status validate(string s, validationfeedbackfunc ovf)
		{
			if (s == "QUIT")
			{
				return bare.status.QUIT;
			}
			string b = o;
			foreach (char c in s)
			{
				if ("([{".IndexOf(c) >= 0)
				{
					b += c;
				}
				else if (")]}".IndexOf(c) >= 0)
				{
					if (b.Length == 0 || "([{".IndexOf(b[b.Length - 1]) != ")]}".IndexOf(c))
					{
						ovf(string.Format("unpaired {0}", c), (uint)bare.status.ERR);
						return bare.status.ERR;
					}
					b = b.Substring(0, b.Length - 1);
				}
			}
			o = b;
			ovf(string.Format("{0} open", o.Length), (uint)bare.status.OK);
			return bare.status.OK;
		}
		
		public void Dispose()
		{
		}
	}
}
