using System;

/// <summary>
/// Start van het spel bij level 0. Elke regel op standard input is een frame of een opdracht; het
/// spel stopt aan het einde van de invoer of als het spel afsluit.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Host host = new Host(Console.Out);
		string line;
		while (!host.Quit && (line = Console.ReadLine()) != null)
		{
			// Een regel die de host niet kan uitvoeren meldt zijn fout; het spel gaat door
			try
			{
				host.Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
	}
}
