/*
 * Reads and writes lists of series in two formats: a legacy text format with one series per line,
 * picked by the .avdat extension, and DataContract XML for one series or a whole list. ReadLegacy
 * yields series lazily as the caller enumerates, and WriteLegacy rewrites the same file from its
 * start. WriteList turns a list into an XML memory stream rewound to the beginning, which
 * ReadCollectionStream can read back, while ReadStream reads a single series. Flags passed by the
 * caller decide which side closes the stream.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Series.IO
{
    static class Factory
    {

        /// <summary>
        /// The extension is compared exactly, so case matters: "a.avdat" counts as legacy and
        /// "a.AVDAT" does not.
        /// </summary>
        public static bool isLegacy(string path)
        {
            return (Path.GetExtension(path) == ".avdat");
        }

        /// <summary>
        /// This is an iterator, so none of its body runs until the result is enumerated, and fs
        /// must stay open until then.
        /// </summary>
        public static IEnumerable<ISeries> ReadLegacy(FileStream fs, bool IsOwner = false)
        {
            #region parser
            System.IO.StreamReader reader;
            try
            {
                // Closing the reader closes the stream only when the caller hands it over.
                reader = new StreamReader(fs, System.Text.Encoding.UTF8, true, 1024, !IsOwner);
            }
            catch (Exception ex)
            {
                // If the reader cannot be created, the message goes to the console and the
                // sequence ends with no items.
                Console.WriteLine(ex.Message);
                reader = null;
            }

            if (reader != null)
            {
                while (!reader.EndOfStream)
                {
                    string[] split = reader.ReadLine().Split(';');
                    // Accepted lines are "name;category;rating", "name;category" with rating 0, or
                    // "name" alone with Undefined; for example "Foo;Completed;7.5" gives Foo,
                    // Completed, 7.5. Lines with more than three fields, an unknown category or a
                    // bad rating are skipped without notice, and the category must match its exact
                    // case.
                    if (split.Length == 3)
                    {
                        Category cat;
                        double rate;
                        // The rating may have decimals, written with a dot as WriteLegacy writes it.
                        if (Enum.TryParse<Category>(split[1], out cat) && Double.TryParse(split[2], NumberStyles.Float, CultureInfo.InvariantCulture, out rate))
                        {
                            ISeries ias = new ISeries(split[0], cat, rate);
                            yield return ias;
                        }
                    }
                    else
                        if (split.Length == 2)
                        {
                            Category cat;
                            if (Enum.TryParse<Category>(split[1], out cat))
                            {
                                ISeries ias = new ISeries(split[0], cat);
                                yield return ias;
                            }
                        }
                        else
                            if (split.Length == 1)
                            {
                                // An empty line also lands here and yields a series with an empty
                                // name.
                                ISeries ias = new ISeries(split[0], Category.Undefined);
                                yield return ias;
                            }
                }
                reader.Close();
            }
            #endregion
        }


        
        /// <summary>
        /// Returns a stream at position 0 that the caller owns, or null if nothing was written; an
        /// exception from WriteObject still propagates after the finally block rewinds the stream.
        /// </summary>
        public static MemoryStream WriteList(List<ISeries> collection)
        {
            System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(List<ISeries>));
            MemoryStream memoryStream = new MemoryStream();

            try
            {
                serializer.WriteObject(memoryStream, collection);
            }
            finally
            {
                memoryStream.Position = 0;
            }

            if (memoryStream.Length != 0)
            {
                memoryStream.Position = 0;
                return memoryStream;
            }
            else
                return null;
        }

        public static void WriteLegacy(FileStream fs, IEnumerable<ISeries> collection)
        {
            // The whole collection is written from the start, whatever was read before.
            fs.Position = 0;
            // The writer is flushed but never closed, so fs stays open and remains the caller's.
            StreamWriter writer = new StreamWriter(fs);
            foreach (ISeries ias in collection)
            {
                // A ';' in a name becomes a NUL character so that it cannot add fields; for
                // example "A;B" with Completed and 8 is written as "A\0B;Completed;8", which
                // ReadLegacy reads back as three fields.
                writer.WriteLine(ias.Name.Replace(';', '\0') + ';' + ias.Destination + ';' + ias.Rating.ToString(CultureInfo.InvariantCulture));
            }
            writer.Flush();
            // Cuts off old bytes left past the end when the new content is shorter than the file
            // was.
            fs.SetLength(fs.Position);
        }

        //Similar to ReadStream, but designed for the collection
        public static List<ISeries> ReadCollectionStream(Stream streamIn, bool isOwner = true)
        {

            // A null or empty stream is rejected before any XML is read.
            if (streamIn == null || streamIn.Length == 0)
            {
                throw new ArgumentException("Empty Stream");
            }

            List<ISeries> list = null;

            System.Xml.XmlDictionaryReader reader = System.Xml.XmlDictionaryReader.CreateTextReader(streamIn, new System.Xml.XmlDictionaryReaderQuotas());
            System.Runtime.Serialization.DataContractSerializer ser = new System.Runtime.Serialization.DataContractSerializer(typeof(List<ISeries>));

            try
            {
                // Passing true requires the root element to match the list's data contract, so XML
                // for a single series fails here.
                list = (List<ISeries>)ser.ReadObject(reader, true);
            }
            finally
            {
                // With ownership, the stream is closed even when deserialization throws.
                if (isOwner)
                {
                    streamIn.Close();
                }
            }
            return list;
        }

        public static ISeries ReadStream(Stream streamIn, bool isOwner = true)
        {

            if (streamIn == null || streamIn.Length == 0)
            {
                throw new ArgumentException("Empty Stream");
            }

            ISeries anime = null;

            System.Xml.XmlDictionaryReader reader = System.Xml.XmlDictionaryReader.CreateTextReader(streamIn, new System.Xml.XmlDictionaryReaderQuotas());
            // The serializer expects a root named Series in the ISeries namespace, as the data
            // contract on ISeries declares.
            System.Runtime.Serialization.DataContractSerializer ser = new System.Runtime.Serialization.DataContractSerializer(typeof(ISeries));

            try
            {
                anime = (ISeries)ser.ReadObject(reader, true);
            }
            finally
            {
                if (isOwner)
                {
                    streamIn.Close();
                }
            }
            return anime;
        }
    }
}
