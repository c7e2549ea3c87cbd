// Stand-in for the translator's data server: TranslatorData [PORT], 5080 by default.
TranslatorData.DataServer.Create(args.Length > 0 ? int.Parse(args[0]) : 5080).Run();
