// Stand-in for a MongoDB server, which is not served here. It speaks just enough of MongoDB's wire
// protocol on 127.0.0.1 for MongoDB.Driver 3.14.0 and this library: the handshake (hello/isMaster,
// by OP_QUERY and by OP_MSG), ping, insert, find with equality on top-level fields answered in one
// batch, and endSessions. Documents are kept in memory per database and collection; BSON is read
// and written by the MongoDB.Bson package.
// Usage: dotnet run --project stubs/mongo -- 27017
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace MongoStub
{
    public static class Program
    {
        private const int OpReply = 1, OpQuery = 2004, OpMsg = 2013;

        private static readonly Dictionary<string, List<BsonDocument>> Collections = new();

        public static void Main(string[] args)
        {
            Console.WriteLine("MongoDB stand-in listening on 127.0.0.1:" + Start(int.Parse(args[0])));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts listening on 127.0.0.1 at port (0 picks a free one) and returns the port.
        /// </summary>
        public static int Start(int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    var client = await listener.AcceptTcpClientAsync();
                    _ = Task.Run(() => ServeAsync(client));
                }
            });
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private static async Task ServeAsync(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var header = new byte[16];
                try
                {
                    while (true)
                    {
                        await stream.ReadExactlyAsync(header);
                        var body = new byte[BitConverter.ToInt32(header, 0) - 16];
                        await stream.ReadExactlyAsync(body);
                        var opCode = BitConverter.ToInt32(header, 12);
                        var reply = opCode == OpQuery ? Query(body) : Msg(body);
                        var message = new MemoryStream();
                        var writer = new BinaryWriter(message);
                        writer.Write(16 + reply.Length);
                        writer.Write(0);
                        writer.Write(BitConverter.ToInt32(header, 4));
                        writer.Write(opCode == OpQuery ? OpReply : OpMsg);
                        writer.Write(reply);
                        await stream.WriteAsync(message.ToArray());
                    }
                }
                catch (Exception e) when (e is EndOfStreamException or IOException)
                {
                    // The driver closed the connection.
                }
            }
        }

        /// <summary>
        /// OP_QUERY, used by the driver only for the first handshake; answered by OP_REPLY.
        /// </summary>
        private static byte[] Query(byte[] body)
        {
            var reader = new BinaryReader(new MemoryStream(body));
            reader.ReadInt32();
            var collection = ReadCString(reader);
            reader.ReadInt64();
            var query = ReadDocument(reader);
            if (query.Contains("$query")) query = query["$query"].AsBsonDocument;
            query["$db"] = collection.Split('.')[0];
            var output = new MemoryStream();
            var writer = new BinaryWriter(output);
            writer.Write(0);
            writer.Write(0L);
            writer.Write(0);
            writer.Write(1);
            writer.Write(Execute(query).ToBson());
            return output.ToArray();
        }

        /// <summary>
        /// OP_MSG: a body section (kind 0) and document sequences (kind 1) that join the body as arrays.
        /// </summary>
        private static byte[] Msg(byte[] body)
        {
            var reader = new BinaryReader(new MemoryStream(body));
            var flags = reader.ReadInt32();
            var end = body.Length - ((flags & 1) != 0 ? 4 : 0);
            BsonDocument command = null;
            var sequences = new List<BsonElement>();
            while (reader.BaseStream.Position < end)
            {
                if (reader.ReadByte() == 0)
                {
                    command = ReadDocument(reader);
                    continue;
                }
                var sectionEnd = reader.BaseStream.Position + reader.ReadInt32();
                var name = ReadCString(reader);
                var documents = new BsonArray();
                while (reader.BaseStream.Position < sectionEnd) documents.Add(ReadDocument(reader));
                sequences.Add(new BsonElement(name, documents));
            }
            command.AddRange(sequences);
            var reply = Execute(command).ToBson();
            var output = new byte[5 + reply.Length];
            reply.CopyTo(output, 5);
            return output;
        }

        private static BsonDocument Execute(BsonDocument command)
        {
            var db = command.GetValue("$db", "admin").AsString;
            switch (command.GetElement(0).Name)
            {
                case "hello":
                case "isMaster":
                case "ismaster":
                    // Fixed values whatever the client sent, with connectionId 1 on every
                    // connection, whereas a MongoDB server reports its own limits and a distinct
                    // id per connection.
                    return new BsonDocument
                    {
                        { "helloOk", true }, { "ismaster", true }, { "isWritablePrimary", true },
                        { "maxBsonObjectSize", 16 * 1024 * 1024 }, { "maxMessageSizeBytes", 48000000 }, { "maxWriteBatchSize", 100000 },
                        { "localTime", DateTime.UtcNow }, { "logicalSessionTimeoutMinutes", 30 }, { "connectionId", 1 },
                        { "minWireVersion", 0 }, { "maxWireVersion", 21 }, { "readOnly", false }, { "ok", 1.0 },
                    };
                case "ping":
                case "endSessions":
                    return new BsonDocument("ok", 1.0);
                case "insert":
                    var inserted = command["documents"].AsBsonArray.Select(d => d.AsBsonDocument).ToList();
                    // Duplicate _id values are stored side by side here, whereas MongoDB rejects
                    // them with a duplicate key error.
                    foreach (var document in inserted.Where(d => !d.Contains("_id")))
                    {
                        document.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
                    }
                    lock (Collections) Collection(db, command["insert"].AsString).AddRange(inserted);
                    return new BsonDocument { { "n", inserted.Count }, { "ok", 1.0 } };
                case "find":
                    var filter = command.GetValue("filter", new BsonDocument()).AsBsonDocument;
                    var limit = command.GetValue("limit", 0).ToInt32();
                    List<BsonDocument> found;
                    lock (Collections)
                    {
                        // Each filter field must equal the stored top-level value, so operator
                        // documents and dotted paths match nothing, and sort, skip and projection
                        // are ignored, unlike MongoDB.
                        found = Collection(db, command["find"].AsString)
                            .Where(d => filter.All(f => d.TryGetValue(f.Name, out var value) && value.Equals(f.Value)))
                            .Take(limit > 0 ? limit : int.MaxValue)
                            .ToList();
                    }
                    // Every match goes in firstBatch with cursor id 0, whereas a MongoDB server
                    // caps the first batch and returns a live cursor for the rest.
                    return new BsonDocument
                    {
                        { "cursor", new BsonDocument { { "firstBatch", new BsonArray(found) }, { "id", 0L }, { "ns", db + "." + command["find"].AsString } } },
                        { "ok", 1.0 },
                    };
                default:
                    return new BsonDocument { { "ok", 0.0 }, { "errmsg", "no such command: " + command.GetElement(0).Name }, { "code", 59 } };
            }
        }

        private static List<BsonDocument> Collection(string db, string name)
        {
            var key = db + "." + name;
            if (!Collections.TryGetValue(key, out var documents)) Collections[key] = documents = new List<BsonDocument>();
            return documents;
        }

        private static BsonDocument ReadDocument(BinaryReader reader)
        {
            var length = reader.ReadInt32();
            reader.BaseStream.Position -= 4;
            return BsonSerializer.Deserialize<BsonDocument>(reader.ReadBytes(length));
        }

        private static string ReadCString(BinaryReader reader)
        {
            var bytes = new List<byte>();
            for (var b = reader.ReadByte(); b != 0; b = reader.ReadByte()) bytes.Add(b);
            return Encoding.UTF8.GetString(bytes.ToArray());
        }
    }
}
