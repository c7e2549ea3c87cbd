// Stand-in for the translator's data server, which can't be had here. It serves the three
// columns of dictionary.tsv (Coptic word, Arabic word, pronunciation; one line an entry), each
// joined with '-', index for index, on 127.0.0.1.
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace TranslatorData
{
    public static class DataServer
    {
        /// <summary>The server on the given port of 127.0.0.1 (0 picks a free one), not yet started.</summary>
        public static WebApplication Create(int port)
        {
            var entries = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "dictionary.tsv"))
                .Where(line => line.Length > 0)
                .Select(line => line.Split('\t'))
                .ToArray();
            string Column(int column) => string.Join("-", entries.Select(entry => entry[column]));

            var app = WebApplication.Create();
            app.Urls.Add($"http://127.0.0.1:{port}");
            app.MapGet("/translate-coptic", () => Results.Text(Column(0)));
            app.MapGet("/translate-arabic", () => Results.Text(Column(1)));
            app.MapGet("/translate-meaning", () => Results.Text(Column(2)));
            return app;
        }
    }
}
