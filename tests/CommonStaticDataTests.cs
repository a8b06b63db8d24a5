/*
 * Exercises the static helpers of CommonStaticData: files saved under the per-test persistent
 * folder are read back, listed and deleted, text is cut between two characters or stripped to
 * letters and digits, and buttons are switched together with their message components.
 */
using System;
using System.Collections.Generic;
using GallaDex.TrackAndTrainFramework;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CommonStaticDataTests : TestScene
{
    [Fact]
    public void FilesAreSavedReadListedAndDeleted()
    {
        byte[] png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 3, 0, 0, 0, 2 };
        Texture2D texture = new Texture2D(4, 4);
        texture.LoadImage(png);
        // Reading back must give the loaded image's height of 2, not the 4 the texture was created
        // with; a name that was never saved gives null.
        CommonStaticData.saveTexure("picture", texture);
        Assert.Equal(2, CommonStaticData.getTextureFromFile("picture").height);
        Assert.Null(CommonStaticData.getTextureFromFile("missing"));

        CommonStaticData.saveStringToFile("line.txt", "hello");
        // A saved string reads back with a line break appended to it.
        Assert.Equal("hello" + Environment.NewLine, CommonStaticData.readOneLineFromFile("line.txt"));

        List<string> list = new List<string> { "a", "b" };
        CommonStaticData.saveStringList(list, "list.txt");
        Assert.Equal(list, CommonStaticData.getStringList("list.txt"));
        Assert.Contains(CommonStaticData.getAllDirFiles(), path => path.EndsWith("/list.txt"));
        CommonStaticData.deleteFile("list.txt");
        // Deleting one file leaves the other file in place.
        Assert.False(CommonStaticData._fileExists("list.txt"));
        Assert.True(CommonStaticData._fileExists("line.txt"));
    }

    [Fact]
    public void TextToolsCutBetweenCharactersAndKeepAlphanumerics()
    {
        Assert.Equal("bc", CommonStaticData.getValueBetweenChar('(', ')', "a(bc)d"));
        // The hyphen, the space and the accented letter are all dropped.
        Assert.Equal("Ab1", CommonStaticData.RemoveNonAlphanumeric("Ab-1 é"));
    }

    [Fact]
    public void AMissingCharacterCountsAsIndexZero()
    {
        // With '[' absent its index counts as zero, so the cut runs from index 1 up to the ')' at
        // index 4, which gives "(bc".
        Assert.Equal("(bc", CommonStaticData.getValueBetweenChar('[', ')', "a(bc)d"));
        // With ']' absent the end index is zero, which lies before the start, so the substring
        // call throws.
        Assert.Throws<ArgumentOutOfRangeException>(() => CommonStaticData.getValueBetweenChar('(', ']', "a(bc)d"));
    }

    [Fact]
    public void ButtonsAndTheirMessagesAreSwitchedAndANullObjectIsIgnored()
    {
        GameObject both = Make("both");
        Button first = both.AddComponent<Button>();
        BBUIButtonMessageForUUI message = both.AddComponent<BBUIButtonMessageForUUI>();
        Button second = Make("plain").AddComponent<Button>();

        CommonStaticData.setButton(both, false);
        Assert.False(first.interactable);
        Assert.False(message.enabled);

        // The second button has no message component and is still switched.
        CommonStaticData.setButtonList(new[] { first, second }, false);
        Assert.False(second.interactable);
        CommonStaticData.setButtonList(new[] { first, second }, true);
        Assert.True(first.interactable && message.enabled && second.interactable);

        // The test passes as long as the null object raises no exception.
        CommonStaticData.setButton(null, false);
    }
}
