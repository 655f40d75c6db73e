using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Xml;

partial class ColorStyle {
        bool foregroundIsCss = false;
        string foregroundCss = null;

        bool backgroundIsCss = false;
        string backgroundCss = null;

        Color background = Color.WhiteSmoke;

        bool isBold;
        bool isItalic;
        bool hasForeground;
        bool hasBackground;

        public ColorStyle(XmlElement element) {
                Debug.Assert(element != null, @"e is null");

                if (element.Attributes[@"n"] != null) isBold = bool.Parse(element.Attributes[@"n"].InnerText);
                if (element.Attributes[@"o"] != null) isItalic = bool.Parse(element.Attributes[@"o"].InnerText);

                if (element.Attributes[@"p"] != null) {
                    var value = element.Attributes[@"p"].InnerText;
                    if (value[0] == '#') foreground = ParseColor(value);

                    else if (value.StartsWith(@"CSS_COLOR")) {
                        foregroundIsCss = true;
                        foregroundCss = value.Substring(@"CSS_COLOR".Length);

                    } else foreground = (Color)GetForeground().GetType().InvokeMember(value, BindingFlags.GetProperty, null, GetForeground(), new object[0]);

                    hasForeground = true;

                } else foreground = Color.Transparent;
                if (element.Attributes[@"q"] != null) {
                    var value = element.Attributes[@"q"].InnerText;
                    if (value[0] == '#') background = ParseColor(value);

                    else if (value.StartsWith(@"CSS_COLOR")) {
                        backgroundIsCss = true;
                        backgroundCss = value.Substring(@"CSS_COLOR".Length);

                    } else

                    background = (Color)GetForeground().GetType().InvokeMember(value, BindingFlags.GetProperty, null, GetForeground(), new object[0]);

                    hasBackground = true;
                }
        }

        public ColorStyle(XmlElement element, ColorStyle parent) {
                Debug.Assert(element != null, @"e is null");

                if (element.Attributes[@"n"] != null) isBold = bool.Parse(element.Attributes[@"n"].InnerText);
                else isBold = parent.IsBold();
                if (element.Attributes[@"o"] != null) isItalic = bool.Parse(element.Attributes[@"o"].InnerText);
                else isItalic = parent.IsItalic();

                if (element.Attributes[@"p"] != null) {
                    var value = element.Attributes[@"p"].InnerText;

                    if (value[0] == '#') foreground = ParseColor(value);

                    else if (value.StartsWith(@"CSS_COLOR")) {
                        foregroundIsCss = true;
                        foregroundCss = value.Substring(@"CSS_COLOR".Length);

                    } else foreground = (Color)GetForeground().GetType().InvokeMember(value, BindingFlags.GetProperty, null, GetForeground(), new object[0]);

                    hasForeground = true;

                } else foreground = parent.foreground;
                if (element.Attributes[@"q"] != null) {
                    var value = element.Attributes[@"q"].InnerText;

                    if (value[0] == '#') background = ParseColor(value);

                    else if (value.StartsWith(@"CSS_COLOR")) {
                        backgroundIsCss = true;
                        backgroundCss = value.Substring(@"CSS_COLOR".Length);

                    } else background = (Color)GetForeground().GetType().InvokeMember(value, BindingFlags.GetProperty, null, GetForeground(), new object[0]);

                    hasBackground = true;

                }
                else background = parent.GetBackground();
        }
}
