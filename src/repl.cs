/*
 * Runs a console loop: Main restarts sessions forever, and each session feeds every input line to
 * a feslreployer's validate with a callback. The callback prints the result, puts the status in
 * hex at the right edge in dark red, then redraws the prompt. QUIT ends only the session, and end
 * of input ends the process.
 */
namespace fe
{
	using System;
	
	class repl
	{
		public static void Main()
		{
			while (true)
			{
				session();
			}
		}
		
		private static void validationfeedbackfunc(string r, uint s)
		{
			Console.Write(string.Format("{0}\n", r));
			
            // For example, s = 255 gives "     FF", which is written starting at column
            // WindowWidth minus 7.
            string e = string.Format("     {0:X}", (s));
            int top = Console.CursorTop;
            int left = Console.CursorLeft;
            Console.SetCursorPosition(Console.WindowWidth-e.Length, top);
            Console.ForegroundColor = ConsoleColor.DarkRed;
            Console.Write(e);
            // Moves back to where the result line left the cursor, so the prompt shares the line
            // with the status.
            Console.SetCursorPosition(left, top);
            Console.ForegroundColor = ConsoleColor.Cyan;
            Console.Write("> ");
            Console.ResetColor();
		}

		private static void session()
		{
			Console.ForegroundColor = ConsoleColor.Cyan;
			Console.Write("> "); Console.ResetColor();
			using (feslreployer t = new feslreployer())
			{
				bool lp = true;
				while (lp)
				{
					string s = Console.ReadLine();
					// ReadLine returns null at end of input, so the program exits instead of
					// looping into a new session.
					if (s == null)
					{
						Environment.Exit(0);
					}
					if (t.validate(s, validationfeedbackfunc) == bare.status.QUIT)
					{
						lp = false;
					}
				}
			}
		}
	}
}
