// Stand-in for the MMS platform, the SOAP web service that WinSendMms submits to and that this
// machine can't have. It keeps the accounts of accounts.txt in memory, checks and charges each
// submit, and keeps what it accepts in a folder that it prints at start.
using System.IO.Compression;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using SoapCore;

var received = Path.Combine(AppContext.BaseDirectory, "received");
Directory.CreateDirectory(received);
Console.WriteLine("Accepted submits are kept in " + received);

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSoapCore();
builder.Services.AddSingleton(new MmsPlatform(Path.Combine(AppContext.BaseDirectory, "accounts.txt"), received));
var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<MmsPlatform>("/MMS.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run("http://127.0.0.1:5080");

record Account(string Password, int[] Balances);

[ServiceContract(Namespace = "http://tempuri.org/")]
public class MmsPlatform
{
    readonly Dictionary<string, Account> accounts = new();
    readonly string received;

    public MmsPlatform(string accountsFile, string received)
    {
        this.received = received;
        foreach (var line in File.ReadAllLines(accountsFile).Where(l => l.Trim() != "" && !l.StartsWith("#")))
        {
            var fields = line.Split(',');
            accounts[fields[0]] = new Account(fields[1], [int.Parse(fields[2]), int.Parse(fields[3])]);
        }
    }

    /// <summary>The balance of the user's gateway (type 1) or card (type 2) account; -1 on a wrong login.</summary>
    [OperationContract(Action = "http://tempuri.org/GetMMSCount")]
    public int GetMMSCount(string userName, string password, int type)
    {
        lock (accounts)
        {
            var account = Login(userName, password);
            return account == null || type < 1 || type > 2 ? -1 : account.Balances[type - 1];
        }
    }

    /// <summary>Charges one message a number and answers "OK:彩信保存成功,ID", or an error text and charges nothing.</summary>
    [OperationContract(Action = "http://tempuri.org/SendMMS")]
    public string SendMMS(string userName, string password, string title, string mobiles, byte[] content, int type)
    {
        lock (accounts)
        {
            var account = Login(userName, password);
            if (account == null)
                return "ERROR:用户名或密码错误";
            if (type < 1 || type > 2)
                return "ERROR:未知的发送类型 " + type;
            var numbers = (mobiles ?? "").Split(',');
            var wrong = numbers.FirstOrDefault(n => !Regex.IsMatch(n.Trim(), @"^1\d{10}$"));
            if (wrong != null)
                return "ERROR:手机号码有误 '" + wrong + "'";
            var fault = CheckContent(content ?? []);
            if (fault != null)
                return "ERROR:" + fault;
            if (account.Balances[type - 1] < numbers.Length)
                return "ERROR:余额不足，余额 " + account.Balances[type - 1] + " 条，号码 " + numbers.Length + " 个";

            account.Balances[type - 1] -= numbers.Length;
            var id = Guid.NewGuid().ToString("N");
            File.WriteAllBytes(Path.Combine(received, id + ".zip"), content);
            File.WriteAllLines(Path.Combine(received, id + ".txt"), ["标题:" + title, "号码:" + mobiles, "类型:" + type]);
            return "OK:彩信保存成功," + id;
        }
    }

    Account Login(string userName, string password) =>
        userName != null && accounts.TryGetValue(userName, out var account) && account.Password == password ? account : null;

    /// <summary>Null when the content is a zip holding a .smil and every file that it names, else what is wrong.</summary>
    static string CheckContent(byte[] content)
    {
        try
        {
            using var zip = new ZipArchive(new MemoryStream(content));
            var smil = zip.Entries.FirstOrDefault(e => e.Name.EndsWith(".smil", StringComparison.OrdinalIgnoreCase));
            if (smil == null)
                return "彩信内容中没有smil文件";
            using var stream = smil.Open();
            var missing = XDocument.Load(stream).Descendants().Select(e => (string)e.Attribute("src"))
                .FirstOrDefault(src => src != null && zip.GetEntry(src) == null);
            return missing == null ? null : "彩信内容中缺少文件 " + missing;
        }
        catch (Exception ex) when (ex is InvalidDataException || ex is System.Xml.XmlException)
        {
            return "彩信内容无法解析: " + ex.Message;
        }
    }
}
