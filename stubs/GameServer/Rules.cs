// Stands in for the game's servers: the settings and rules files that tell the stand-in what to answer.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace GameServer
{
    /// <summary>Contents of settings.json. Relative paths are resolved against BaseDir.</summary>
    public class Settings
    {
        public string Host { get; set; } = "127.0.0.1";
        public int GamePort { get; set; } = 7701;
        public int WebPort { get; set; } = 7702;
        public string WebRoot { get; set; } = "www";
        public string Rules { get; set; } = "rules.json";
        public string BaseDir { get; set; } = "";

        public string Resolve(string path) => Path.GetFullPath(Path.Combine(BaseDir ?? "", path ?? ""));

        public static Settings Load(string path)
        {
            var s = JsonSerializer.Deserialize<Settings>(File.ReadAllText(path), GameServer.Rules.Options);
            s.BaseDir = Path.GetDirectoryName(Path.GetFullPath(path));
            return s;
        }
    }

    /// <summary>One frame to send: command (CommandID name or number), message type name, JSON body.</summary>
    public class Reply
    {
        public string Command { get; set; }
        public string Type { get; set; }
        public JsonElement Body { get; set; }
    }

    /// <summary>A request command, the message type it carries (for printing), and the frames to answer with.</summary>
    public class GameRule
    {
        public string Command { get; set; }
        public string Type { get; set; }
        public List<Reply> Replies { get; set; } = new List<Reply>();
    }

    /// <summary>An HTTP path and the status and body it answers (a JSON string body is sent as its text).</summary>
    public class WebRule
    {
        public string Path { get; set; }
        public int Status { get; set; } = 200;
        public JsonElement Body { get; set; }

        public string BodyText => Body.ValueKind == JsonValueKind.String ? Body.GetString()
            : Body.ValueKind == JsonValueKind.Undefined ? "" : Body.GetRawText();
    }

    /// <summary>Contents of rules.json.</summary>
    public class Rules
    {
        public static readonly JsonSerializerOptions Options = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
        };

        public List<GameRule> Game { get; set; } = new List<GameRule>();
        public List<WebRule> Web { get; set; } = new List<WebRule>();

        public static Rules Parse(string json) => JsonSerializer.Deserialize<Rules>(json, Options);
        public static Rules Load(string path) => Parse(File.ReadAllText(path));
    }
}
