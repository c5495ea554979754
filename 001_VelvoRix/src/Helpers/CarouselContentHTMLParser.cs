/*
 * Turns a small HTML fragment into a flat list of headings, links and self-closing tags.
 * SplitContentToList cuts the text into tag items and text items. ReturnCarouselHTMLContent
 * classifies each tag by its first space-separated token and takes the item after it as its text.
 * FetchIFrameVideoURL reuses the same split to pull an iframe's src. Nesting is not tracked, and
 * only href and src are read from attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelvoRix.Helpers
{
    public class CarouselContentHTMLParser
    {
        public static List<CarouselHTMLContent> ReturnCarouselHTMLContent(string content)
        {
            IList<string> contentlist = SplitContentToList(content);
            List<CarouselHTMLContent> returnlist = new List<CarouselHTMLContent>();

            for (int i = 0; i < contentlist.Count; i++)
            {
                // Starts as ExcludedTag, so any item that matches no branch is dropped by the
                // final filter. That includes closing tags such as "</h1>", whose first token
                // contains "</h1" but not "<h1".
                TagType tagtype = TagType.ExcludedTag;
                string url = "";
                string contenttag = "";
                string text = "";
                // Items of two characters or fewer are skipped and advance the index by only one.
                // This length check also keeps the two-character Substring test below in range.
                if (contentlist[i].Length > 2)
                {
                    string[] domelement = contentlist[i].Split(' ');

                    // The tests use IndexOf on the lower-cased first token, so attributes after a
                    // space never affect the match. The first branch that matches wins.
                    if (domelement[0].ToLower().IndexOf("<h1") > -1)
                    {
                        tagtype = TagType.H1;
                    }
                    else if (domelement[0].ToLower().IndexOf("<h2") > -1)
                    {
                        tagtype = TagType.H2;
                    }
                    else if (domelement[0].ToLower().IndexOf("<h3") > -1)
                    {
                        tagtype = TagType.H3;
                    }
                    else if (domelement[0].ToLower().IndexOf("<h4") > -1)
                    {
                        tagtype = TagType.H4;
                    }
                    else if (domelement[0].ToLower().IndexOf("<a") > -1 )
                    {
                        tagtype = TagType.Anchor;
                        foreach (string str in domelement)
                        {
                            if (str.Length > 3)
                            {
                                // The Length > 3 check keeps Substring(0, 4) in range. If more
                                // than one token starts with "href", the last one sets the URL,
                                // which is stored with quotes and any trailing '>' removed.
                                if (str.ToLower().Substring(0, 4) == "href")
                                {
                                    // Example: the token href="/news"> loses its prefix, its
                                    // quotes and its '>' and becomes /news.
                                    url = str.Substring(str.ToLower().StartsWith("href=") ? 5 : 0).Replace("\"", "").TrimEnd('>');
                                }
                            }
                        }
                    }

                    // A self-closing item becomes an entry on its own with no URL or Text, and it
                    // consumes only its own index.
                    if (contentlist[i].Substring(contentlist[i].Length - 2, 2) == "/>")
                    {
                        returnlist.Add(new CarouselHTMLContent { Tagtype = tagtype, TagContent = contentlist[i] });
                    }
                    else
                    {
                        // Consumes the tag and the next item, and the loop's own increment then
                        // skips a third item, normally the closing tag. Trace:
                        // ["<h1>","Hi","</h1>","<h2>","There","</h2>"] yields H1 "Hi" at i=0, then
                        // jumps to i=3 for H2 "There". If the tag is last, Text is "".
                        contenttag = contentlist[i++];
                        text = i < contentlist.Count ? contentlist[i++] : "";
                        
                        returnlist.Add(new CarouselHTMLContent { Tagtype = tagtype, TagContent = contenttag, URL = url, Text = text});

                    }
                }
            }
            // Filtering happens at the end, so excluded items still took part in the index
            // stepping above.
            return returnlist.Where(t => t.Tagtype != TagType.ExcludedTag).ToList();
        }

        /// <summary>
        /// Example: "&lt;h1&gt;Hi&lt;/h1&gt;" gives ["&lt;h1&gt;", "Hi", "&lt;/h1&gt;"]. Text that
        /// is only whitespace is dropped when the next '&lt;' arrives. Text after the final '&gt;'
        /// is never added, because the buffer is only flushed at '&lt;' or '&gt;'.
        /// </summary>
        public static List<string> SplitContentToList(string content) {
            List<string> returnList = new List<string>();
            if (!string.IsNullOrEmpty(content) && content.Length > 0)
            {
                content = content.TrimStart().TrimEnd();
                char[] contentarray = content.ToCharArray();
                string stringbuilder = "";
                for (int i = 0; i < contentarray.Length; i++)
                {
                    if (contentarray[i] == '<')
                    {
                        if (stringbuilder.Trim().Length > 0)
                            returnList.Add(stringbuilder);
                        stringbuilder = "";
                    }
                    // A '<' also reaches the else branch here, so it becomes the first character
                    // of the new tag item.
                    if (contentarray[i] == '>')
                    {
                        returnList.Add(stringbuilder + contentarray[i].ToString());
                        stringbuilder = "";
                    }
                    else
                    {
                        stringbuilder += contentarray[i].ToString();
                    }
                }
            }
            return returnList;
        }

        /// <summary>
        /// Returns the src of an iframe with its "src=" prefix and quotes removed, or "" when no
        /// iframe with a matching token is found.
        /// </summary>
        public static string FetchIFrameVideoURL(string mobileContent) {
            string retUrl = "";
            IList<string> contentlist = SplitContentToList(mobileContent);
            for (int i = 0; i < contentlist.Count; i++)
            {
                if (contentlist[i].Length > 2)
                {
                    string[] domelement = contentlist[i].Split(' ');
                    if (domelement[0].ToLower().IndexOf("<iframe") > -1)
                    {
                        foreach (string str in domelement)
                        {
                            if (str.Length > 3)
                            {
                                // This prefix test is case-sensitive, unlike the lower-cased href
                                // test. The break only leaves the inner loop, so a later iframe's
                                // src replaces an earlier one.
                                if (str.Substring(0, 3) == "src")
                                {
                                    retUrl = str.Replace("src=", "").Replace("\"", "");
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return retUrl;
        }
    }

    /// <summary>
    /// One parsed element. For self-closing tags Text and URL stay null. For other non-anchor tags
    /// URL is "".
    /// </summary>
    public class CarouselHTMLContent {
        public TagType Tagtype { get; set; }
        public string Text { get; set; }
        public string URL { get; set; }
        public string TagContent { get; set; }
    }
}
