/*
 * Lists usable installed printers and prints documents that arrive as byte arrays. PrintBytesAsync
 * checks size and extension, writes the bytes into a fresh per-job folder under local application
 * data, and first prunes staging folders older than a day. It then runs PrintFile on a pool
 * thread. Text and image files are drawn through PrintDocument, and other types go to the shell
 * "printto" verb.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace IXVEZA.Remote;

internal static class RemotePrintingService
{
    /// <summary>
    /// 8 MiB, that is 8,388,608 bytes; PrintBytesAsync rejects anything larger and also empty
    /// arrays.
    /// </summary>
    public const int MaximumDocumentBytes = 8 * 1024 * 1024;

    public static bool IsSupportedDocumentExtension(string extension)
    {
        // Expects the leading dot, as Path.GetExtension returns it, so ".PDF" passes but "pdf"
        // does not.
        return extension.ToLowerInvariant() is ".txt" or ".log" or ".csv" or ".jpg" or ".jpeg"
            or ".png" or ".bmp" or ".xps"
            or ".doc" or ".docx" or ".xls" or ".xlsx" or ".pdf";
    }

    public static List<RemotePrinterData> ListPrinters()
    {
        var result = new List<RemotePrinterData>();
        foreach (string name in PrinterSettings.InstalledPrinters)
        {
            using var document = new PrintDocument();
            document.PrinterSettings.PrinterName = name;
            // Printers whose settings are not valid are left out of the list.
            if (!document.PrinterSettings.IsValid) continue;
            result.Add(new RemotePrinterData
            {
                Name = name,
                IsDefault = document.PrinterSettings.IsDefaultPrinter
            });
        }

        // The default printer comes first, and the rest follow alphabetically.
        return result.OrderByDescending(x => x.IsDefault).ThenBy(x => x.Name).ToList();
    }

    public static async Task<string> PrintBytesAsync(
        byte[] bytes,
        string name,
        string printerName,
        int copies,
        bool color,
        bool duplex,
        CancellationToken cancellationToken)
    {
        if (bytes.Length == 0 || bytes.Length > MaximumDocumentBytes)
        {
            throw new InvalidOperationException("Belge boş veya 8 MB sınırını aşıyor.");
        }

        var extension = Path.GetExtension(name).ToLowerInvariant();
        if (!IsSupportedDocumentExtension(extension))
        {
            throw new NotSupportedException("Bu belge türü uzak yazdırmada desteklenmiyor.");
        }

        var staging = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "IXVEZA",
            "print-staging");
        Directory.CreateDirectory(staging);
        // Pruning errors are swallowed so a locked or vanished folder cannot block the new job.
        foreach (var oldDir in Directory.EnumerateDirectories(staging))
        {
            try
            {
                if (Directory.GetCreationTimeUtc(oldDir) < DateTime.UtcNow.AddDays(-1))
                {
                    Directory.Delete(oldDir, true);
                }
            }
            catch
            {
            }
        }

        // A unique folder per job keeps concurrent jobs apart; only the extension of the caller's
        // name is reused.
        var tempDir = Path.Combine(staging, Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(tempDir);
        var tempFile = Path.Combine(tempDir, "document" + extension);
        // True for .xps, .doc, .docx, .xls, .xlsx and .pdf, which go to another process that may
        // still read the file after Process.Start returns, so their folder is kept until a later
        // call prunes it.
        var needsExternalHandler = extension is not ".txt" and not ".log" and not ".csv"
            and not ".jpg" and not ".png" and not ".bmp" and not ".jpeg";
        try
        {
            await File.WriteAllBytesAsync(tempFile, bytes, cancellationToken);
            // The token only stops the work if cancelled before it starts; PrintFile itself does
            // not observe it.
            await Task.Run(() => PrintFile(tempFile, printerName, copies, color, duplex), cancellationToken);
            // A random 12-character uppercase hex label, not an identifier from the print spooler.
            return "PRINT-" + Guid.NewGuid().ToString("N")[..12].ToUpperInvariant();
        }
        finally
        {
            if (!needsExternalHandler)
            {
                try { Directory.Delete(tempDir, true); } catch { }
            }
        }
    }

    private static void PrintFile(
        string path,
        string printerName,
        int copies,
        bool color,
        bool duplex)
    {
        using var document = new PrintDocument();
        document.PrinterSettings.PrinterName = printerName;
        if (!document.PrinterSettings.IsValid)
        {
            throw new InvalidOperationException("Yazıcı bulunamadı veya kullanılamıyor.");
        }

        // For example, 0 copies becomes 1 and 50 becomes 20.
        document.PrinterSettings.Copies = (short)Math.Clamp(copies, 1, 20);
        document.DefaultPageSettings.Color = color;
        // A duplex request is silently ignored on printers that cannot duplex.
        if (duplex && document.PrinterSettings.CanDuplex)
        {
            document.PrinterSettings.Duplex = Duplex.Vertical;
        }

        var extension = Path.GetExtension(path).ToLowerInvariant();
        if (extension is ".txt" or ".log" or ".csv")
        {
            var lines = File.ReadAllLines(path, System.Text.Encoding.UTF8);
            // The handler captures index, so each PrintPage call resumes where the previous page
            // stopped.
            var index = 0;
            using var font = new Font("Consolas", 9F);
            document.PrintPage += (_, e) =>
            {
                var lineHeight = font.GetHeight(e.Graphics!);
                var y = (float)e.MarginBounds.Top;
                // Worked example: a 900-unit margin height with 15-unit lines fits 60 lines per
                // page, so 130 lines print on 3 pages.
                while (index < lines.Length && y + lineHeight <= e.MarginBounds.Bottom)
                {
                    e.Graphics!.DrawString(
                        lines[index++],
                        font,
                        Brushes.Black,
                        new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, lineHeight));
                    y += lineHeight;
                }

                e.HasMorePages = index < lines.Length;
            };
            document.Print();
        }
        else if (extension is ".jpg" or ".jpeg" or ".png" or ".bmp")
        {
            using var image = Image.FromFile(path);
            document.PrintPage += (_, e) =>
            {
                var bounds = e.MarginBounds;
                // Fits the whole image inside the margins with its aspect kept: 650x900 bounds and
                // a 1300x900 image give 0.5, drawn at 650x450. Small images are enlarged.
                var ratio = Math.Min(
                    (double)bounds.Width / image.Width,
                    (double)bounds.Height / image.Height);
                e.Graphics!.DrawImage(
                    image,
                    bounds.Left,
                    bounds.Top,
                    (int)(image.Width * ratio),
                    (int)(image.Height * ratio));
                // Images always print on exactly one page.
                e.HasMorePages = false;
            };
            document.Print();
        }
        else
        {
            // Quotes are stripped from the printer name before it is wrapped in quotes as the verb
            // argument. Disposing only releases the process handle, and nothing waits for printing
            // to finish.
            using var process = Process.Start(new ProcessStartInfo(path)
            {
                UseShellExecute = true,
                Verb = "printto",
                Arguments = "\"" + printerName.Replace("\"", "") + "\"",
                CreateNoWindow = true
            }) ?? throw new InvalidOperationException("Belgeyi yazdıracak Windows uygulaması açılamadı.");
        }
    }
}
