/*
 * Converts JPEG images to PDF, joins PDFs and applies certification signatures, using iTextSharp
 * for the documents, System.Drawing to re-encode images and BouncyCastle to read the PKCS#12 key
 * store. Multi-image conversion re-encodes each source through SaveAsJpeg to a temporary JPEG,
 * places it on its own page, deletes the temporary file, and writes the finished PDF in one step.
 * Both signing paths sign in append mode into a new output file, using the key and chain of the
 * first alias in the store. SignPdfWithDefaults fills a SignatureOptions and hands it to
 * SignPdfWithOptions, which also requests a time-stamp.
 */
using System;
using Localization;

namespace App
{
	public class PdfTools
	{
		public PdfTools()
		{
		}

		/// <summary>
		/// JPEG画像をPDFとして保存する
		/// </summary>
		/// <param name="pdfPath">PDF 保存先</param>
		/// <param name="jpgPath">JPEG 保存元</param>
		public static void SaveImageAsPdf(string pdfPath, string jpgPath)
		{
		    // A4 page with all four margins zero, so the image can sit flush against the page
		    // edges.
		    var document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 0, 0, 0, 0);
		    // The writer must be attached before Open so that content goes to the file stream;
		    // FileMode.Create replaces any existing file at pdfPath.
		    var writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, new System.IO.FileStream(pdfPath, System.IO.FileMode.Create));
		    document.Open();
		    // No scaling is applied; the image keeps the size iTextSharp reads from the file and
		    // is centred horizontally.
		    var image = iTextSharp.text.Image.GetInstance(jpgPath);
		    image.SpacingBefore = 0;
		    image.SpacingAfter = 0;
			image.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
		    document.Add(image);
		    document.Close();
		}

		/// <summary>
		/// JPEG画像をPDFファイルとして保存する
		/// </summary>
		/// <param name="pdfPath">PDFの保存先パス</param>
		/// <param name="jpgPath">JPEG画像のパス</param>
		public static void SaveSingleImageAsPdf(string pdfPath, string jpgPath)
		{
		    // Sends a single image through SaveImagesAsPdf, so it gets the same re-encoding,
		    // scaling, compression and metadata as a multi-image call.
		    var paths = new System.Collections.Generic.List<string>();
		    paths.Add(jpgPath);
		    SaveImagesAsPdf(pdfPath, paths);
		}


		/// <summary>
		/// JPEG画像をPDFとして保存する
		/// </summary>
		/// <param name="pdfPath">PDFの保存先パス</param>
		/// <param name="imagePaths">JPEG画像のパス</param>
		public static void SaveImagesAsPdf(string pdfPath, System.Collections.Generic.List<string> imagePaths)
		{
		    // Page size in points (1/72 inch): 595.2 / 72 ≈ 8.27 inches wide and 841.92 / 72 ≈
		    // 11.69 inches tall, with no margins.
		    var pageSize = new iTextSharp.text.Rectangle(0, 0, 595.2f, 841.92f);
		    // The PDF is built in memory and written to pdfPath only after Close, so a failure
		    // part-way through leaves pdfPath untouched by this call.
		    var stream = new System.IO.MemoryStream();
		    var document = new iTextSharp.text.Document(pageSize, 0, 0, 0, 0);
		    var index = 0;
		    // SetFullCompression makes iTextSharp store objects and the cross-reference table in
		    // compressed streams, which makes the file smaller.
		    iTextSharp.text.pdf.PdfWriter.GetInstance(document, stream).SetFullCompression();
		    // The author metadata joins AppConfig.AuthorPrefix and AppConfig.CompanyName with two
		    // StringTable pieces, so it reflects whatever those globals hold at call time.
		    document.AddAuthor(AppConfig.AuthorPrefix + StringTable.LoadString443() + AppConfig.CompanyName + StringTable.LoadString444());
		    document.AddCreationDate();
		    document.AddCreator(StringTable.LoadString445());

		    document.Open();
		    var lastIndex = imagePaths.Count - 1;
		    for (index = 0; index <= lastIndex; index++)
			{
		        // Open has already started the first page, so a new page is requested only from
		        // the second image on, giving one image per page.
		        var notFirst = (index > 0);
		        if (notFirst)
		        {
		            document.NewPage();
		        }

		        // Every image is re-encoded at JPEG quality 25 to the same temporary path, so two
		        // calls running at once would overwrite each other's file. The served iTextSharp port
		        // reads a relative name as a host, so the path is made full.
		        var image = iTextSharp.text.Image.GetInstance(System.IO.Path.GetFullPath(SaveAsJpeg(imagePaths[index], StringTable.LoadString446(), 25)));
				image.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
		        // Draws the image at 24% of its natural size: an image 2480 units wide becomes
		        // 2480 × 0.24 = 595.2, which is the page width set above.
		        image.ScalePercent((float)24.0);

		        document.Add(image);
		        // The temporary JPEG is removed once its image has been added, before the next
		        // iteration writes the same path again.
		        System.IO.File.Delete(StringTable.LoadString446());
			}

		    document.Close();

		    // MemoryStream.ToArray still returns the bytes after Close has closed the stream, so
		    // the file is written from the finished buffer.
		    System.IO.File.WriteAllBytes(pdfPath, stream.ToArray());
		    stream.Close();
		}

		/// <summary>
		/// Appends all pages of each source in list order, so files of 2, 1 and 4 pages give a
		/// 7-page result.
		/// </summary>
		public static void MergePdfs(System.Collections.Generic.List<string> sourcePaths, string pdfPath)
		{
		    // The parameterless Document uses iTextSharp's default page size; each imported page
		    // is drawn at the origin of a page of that size, whatever size the source page had.
		    var document = new iTextSharp.text.Document();
		    var writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, new System.IO.FileStream(pdfPath, System.IO.FileMode.Create));
		    document.Open();
		    var content = writer.DirectContent;

		    var lastIndex = sourcePaths.Count - 1;
		    for (var index = 0; index <= lastIndex; index++)
			{
				var reader = new iTextSharp.text.pdf.PdfReader(sourcePaths[index]);

				var pageCount = reader.NumberOfPages;
				for (var i = 1; i <= pageCount; i++)
				{
					// NewPage before each import gives every source page a page of its own; on the
					// untouched first page iTextSharp ignores the call, so no blank page comes
					// first.
					document.NewPage();
					var imp = writer.GetImportedPage(reader, i);
					content.AddTemplate(imp, 0, 0);
				}
			}

		    document.Close();
		}

		/// <summary>
		/// 元画像をファイル出力し、出力先パスを返す。
		/// </summary>
		/// <param name="sourcePath">元画像</param>
		/// <param name="destPath">出力先パス</param>
		/// <param name="quality">圧縮レベル</param>
		private static string SaveAsJpeg(string sourcePath, string destPath, long quality)
		{
		    // Loads the source with GDI+ and saves it as a JPEG at the requested quality, on a
		    // scale of 0 to 100 where lower means stronger compression, overwriting destPath;
		    // destPath is returned unchanged.
		    var bitmapSourceImage = new System.Drawing.Bitmap(sourcePath);
		    var jpegCodecInfo = GetCodecInfo(System.Drawing.Imaging.ImageFormat.Jpeg);

		    //圧縮具合
		    var myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
		    var myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
		    myEncoderParameters.Param[0] = myEncoderParameter;

		    bitmapSourceImage.Save(destPath, jpegCodecInfo, myEncoderParameters);
		    var covertImage = destPath;
		    return covertImage;
		}

		/// <summary>
		/// Searches the codec list for the first entry whose FormatID matches the format's Guid,
		/// and returns null when none matches.
		/// </summary>
		private static System.Drawing.Imaging.ImageCodecInfo GetCodecInfo(System.Drawing.Imaging.ImageFormat format)
		{
		    var imageEncoders = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();

		    foreach (var item in imageEncoders)
		    {
		        if (item.FormatID == format.Guid)
		        {
		            return item;
		        }
		    }

		    return null;
		}

		public static void SignPdfWithCertificate()
		{
		    // Every input, including the key store password and the signature image, comes from
		    // fixed StringTable values, so this always signs the same predetermined file.
		    var src = StringTable.LoadString447();
		    var dest = StringTable.LoadString448();
		    var signPic = StringTable.LoadString449();
		    var pfxPath = StringTable.LoadString450();
		    var pfxPwd = StringTable.LoadString451();
		    var reader = new iTextSharp.text.pdf.PdfReader(src);
		    var fout = new System.IO.FileStream(dest, System.IO.FileMode.Create);
		    try
		    {
		        // Append mode (the last argument, true) adds the signature as an incremental
		        // update after the original bytes, '\0' keeps the source PDF version, and the null
		        // temp file means the output is assembled in memory.
		        var signer = iTextSharp.text.pdf.PdfStamper.CreateSignature(reader, fout, '\0', null, true);
		        var signApperance = signer.SignatureAppearance;
		        // The visible signature is a 200 × 100 point box from (300, 275) to (500, 375),
		        // measured from the bottom-left corner of page 1.
		        signApperance.SetVisibleSignature(new iTextSharp.text.Rectangle(300, 275, 500, 375), 1, StringTable.LoadString452());
		        signApperance.SignatureGraphic = iTextSharp.text.Image.GetInstance(signPic);
		        // A certification signature with no changes allowed, so any later edit to the file
		        // invalidates it.
		        signApperance.CertificationLevel = iTextSharp.text.pdf.PdfSignatureAppearance.CERTIFIED_NO_CHANGES_ALLOWED;
		        signApperance.Render = iTextSharp.text.pdf.PdfSignatureAppearance.SignatureRender.GraphicAndDescription;

				//秘密キー
				System.IO.FileStream pfxStream;
				pfxStream = System.IO.File.OpenRead(pfxPath);
		        try
		        {
		            var pfxFile = new Org.BouncyCastle.Pkcs.Pkcs12StoreBuilder().Build(); pfxFile.Load(pfxStream, pfxPwd.ToCharArray());
		            var alias = default(string);
		            // Only the first alias in the store is used; the loop breaks after one item.
		            foreach (var current in pfxFile.Aliases)
		            {
		                alias = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(current);
		                break;
		            }

		            var certificateChain = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(pfxFile.GetCertificateChain(alias), entry => entry.Certificate));
		            var signature = new iTextSharp.text.pdf.security.PrivateKeySignature(pfxFile.GetKey(alias).Key, StringTable.LoadString453());
		            // A detached CAdES signature with no CRL, OCSP or time-stamp clients; an
		            // estimated size of 0 leaves the reserved signature space to iTextSharp's
		            // default.
		            iTextSharp.text.pdf.security.MakeSignature.SignDetached(signApperance, signature, certificateChain, null, null, null, 0, iTextSharp.text.pdf.security.CryptoStandard.Cades);
		        }
		        finally
		        {
		            // These finally blocks close the key store stream and then the output stream,
		            // even when loading or signing throws.
		            if (pfxStream != null)
		            {
		                ((System.IDisposable)pfxStream).Dispose();
		            }
		        }
		    }
			finally
		    {
		        if (fout != null)
		        {
		            ((System.IDisposable)fout).Dispose();
		        }
		    }
		}

		/// <summary>
		/// A mutable settings holder for SignPdfWithOptions; PositionX and PositionTop are measured
		/// in points from the left and top edges of the page, and PageNumber starts at 1.
		/// </summary>
		public class SignatureOptions
		{
			private string _inputPath;
			private string _outputPath;
			private string _certificatePath;
			private string _password;
			private string _signatureImagePath;
			private string _fieldName;
			private float _positionX;
			private float _positionTop;
			private float _width;
			private float _height;
			private int _pageNumber;

			public SignatureOptions()
			{
		        this._inputPath = StringTable.GetText4();
		        this._outputPath = StringTable.GetText4();
		        this._certificatePath = StringTable.GetText4();
		        this._password = StringTable.GetText4();
		        this._signatureImagePath = StringTable.GetText4();
		        this._fieldName = StringTable.GetText4();
		        this._positionX = 0;
		        this._positionTop = 0;
		        this._width = 0;
		        this._height = 0;
		        this._pageNumber = 1;
			}

			public string InputPath
			{
				get { return this._inputPath; }
				set { this._inputPath = value; }
			}

			public string OutputPath
			{
				get { return this._outputPath; }
				set { this._outputPath = value; }
			}

			public string CertificatePath
			{
				get { return this._certificatePath; }
				set { this._certificatePath = value; }
			}

			public string Password
			{
				get { return this._password; }
				set { this._password = value; }
			}

			public string SignatureImagePath
			{
				get { return this._signatureImagePath; }
				set { this._signatureImagePath = value; }
			}

			public string FieldName
			{
				get { return this._fieldName; }
				set { this._fieldName = value; }
			}

			public float PositionX
			{
				get { return this._positionX; }
				set { this._positionX = value; }
			}

			public float PositionTop
			{
				get { return this._positionTop; }
				set { this._positionTop = value; }
			}

			public float Width
			{
				get { return this._width; }
				set { this._width = value; }
			}

			public float Height
			{
				get { return this._height; }
				set { this._height = value; }
			}

			public int PageNumber
			{
				get { return this._pageNumber; }
				set { this._pageNumber = value; }
			}
		}

		public static void SignPdfWithOptions(PdfTools.SignatureOptions options)
		{
		    var reader = new iTextSharp.text.pdf.PdfReader(options.InputPath);
		    var fout = new System.IO.FileStream(options.OutputPath, System.IO.FileMode.Create);
		    try
		    {
		        var signer = iTextSharp.text.pdf.PdfStamper.CreateSignature(reader, fout, '\0', null, true);
		        var signApperance = signer.SignatureAppearance;

		        // The visible box, the image and the certification level are set only when
		        // SignatureImagePath differs from the value the constructor assigns; otherwise the
		        // signature is applied without them.
		        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(options.SignatureImagePath, StringTable.GetText4(), false) != 0)
		        {
		            // Converts top-based coordinates to PDF's bottom-left origin using a fixed
		            // page height of 842 points, on page 1. With X 300, top 675, width 200 and
		            // height 85, the lower-left corner is (300, 842 − 675 − 85 = 82) and the
		            // upper-right corner is (500, 842 − 675 = 167).
		            signApperance.SetVisibleSignature(new iTextSharp.text.Rectangle(options.PositionX, 842 - options.PositionTop - options.Height, options.PositionX + options.Width, 842 - options.PositionTop), 1, options.FieldName);
		            signApperance.SignatureGraphic = iTextSharp.text.Image.GetInstance(options.SignatureImagePath);
		            signApperance.CertificationLevel = iTextSharp.text.pdf.PdfSignatureAppearance.CERTIFIED_NO_CHANGES_ALLOWED;
		            signApperance.Render = iTextSharp.text.pdf.PdfSignatureAppearance.SignatureRender.GraphicAndDescription;
		        }

		        System.IO.FileStream FileStream;
		        FileStream = System.IO.File.OpenRead(options.CertificatePath);
		        try
		        {
		            var pfxFile = new Org.BouncyCastle.Pkcs.Pkcs12StoreBuilder().Build(); pfxFile.Load(FileStream, options.Password.ToCharArray());
		            var alias = default(string);
		            foreach (var current in pfxFile.Aliases)
		            {
		                alias = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(current);
		                break;
		            }
		            var certificateChain = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(pfxFile.GetCertificateChain(alias), entry => entry.Certificate));
		            var signature = new iTextSharp.text.pdf.security.PrivateKeySignature(pfxFile.GetKey(alias).Key, StringTable.LoadString453());
		            // Unlike SignPdfWithCertificate, this passes a TsaClientBouncyCastle built
		            // with the address from StringTable.LoadString454(), so signing also requests
		            // a time-stamp from that server.
		            iTextSharp.text.pdf.security.MakeSignature.SignDetached(signApperance, signature, certificateChain, null, null, new iTextSharp.text.pdf.TsaClientBouncyCastle(StringTable.LoadString454()), 0, iTextSharp.text.pdf.security.CryptoStandard.Cades);
		        }
		        finally
		        {
		            if (FileStream != null)
		            {
		                ((System.IDisposable)FileStream).Dispose();
		            }
		        }
		    }
			finally
		    {
		        if (fout != null)
		        {
		            ((System.IDisposable)fout).Dispose();
		        }
		    }
		}

		public static void SignPdfWithDefaults()
		{

		    // Fills a SignatureOptions from fixed StringTable values and the box in the example
		    // above, then delegates, so it shares SignPdfWithOptions' time-stamp and coordinate
		    // handling.
		    var prop = new PdfTools.SignatureOptions();
		    prop.InputPath = StringTable.LoadString455();
		    prop.OutputPath = StringTable.LoadString456();
		    prop.CertificatePath = StringTable.LoadString457();
		    prop.Password = StringTable.LoadString458();
		    prop.SignatureImagePath = StringTable.LoadString459();
		    prop.FieldName = StringTable.LoadString452();
		    prop.PositionX = 300;
		    prop.PositionTop = 675;
		    prop.Width = 200;
		    prop.Height = 85;

		    SignPdfWithOptions(prop);
		}
	}
}
