/*
 * Checks the two JSON parsers: the drive parser maps a file list with its page token, gives null
 * on empty input and throws on bad JSON, while the DBox parser gives null on empty or bad input
 * and also reads single properties.
 */
using DBoxDataParser;
using MyGoogleDrive.Data.Parser;
using Newtonsoft.Json;
using Xunit;

public class ParserTests
{
    [Fact]
    public void GoogleDriveFileListIsParsed()
    {
        var data = MyGoogleDriveDataParser.Deserialize<MyGoogleDriveJsonData>(
            "{\"nextPageToken\":\"p2\",\"files\":[{\"id\":\"1\",\"name\":\"a.txt\",\"createdTime\":\"2020-01-02T03:04:05Z\"}]}");
        Assert.Equal("p2", data.nextPageToken);
        Assert.Equal("a.txt", data.Items[0].name);
        Assert.Equal(2020, data.Items[0].createdTime.Year);
    }

    [Fact]
    public void GoogleDriveEmptyGivesDefaultAndBadJsonThrows()
    {
        Assert.Null(MyGoogleDriveDataParser.Deserialize<MyUserV3>(""));
        Assert.ThrowsAny<JsonException>(() => MyGoogleDriveDataParser.Deserialize<MyUserV3>("{bad"));
    }

    [Fact]
    public void DBoxAccountIsParsed()
    {
        var acc = MyDBoxDataParser.ParseJson<MyDBoxAccount>(
            "{\"account_id\":\"id1\",\"name\":{\"display_name\":\"Ann B\"},\"email\":\"a@b.c\"}");
        // The nested name object maps to nameInfo.
        Assert.Equal("Ann B", acc.nameInfo.display_name);
        Assert.Equal("a@b.c", acc.email);
    }

    [Fact]
    public void DBoxBadOrEmptyJsonGivesNull()
    {
        Assert.Null(MyDBoxDataParser.ParseJson<MyDBoxAccount>(""));
        Assert.Null(MyDBoxDataParser.ParseJson<MyDBoxAccount>("{bad"));
    }

    [Fact]
    public void DBoxGetPropertyReadsOrGivesNull()
    {
        Assert.Equal("s1", MyDBoxDataParser.GetProperty("{\"session_id\":\"s1\"}", "session_id"));
        // GetProperty gives null both for a missing key and for unparsable JSON.
        Assert.Null(MyDBoxDataParser.GetProperty("{\"session_id\":\"s1\"}", "missing"));
        Assert.Null(MyDBoxDataParser.GetProperty("{bad", "session_id"));
    }
}
