/*
 * Word categories as bit flags, so values can be combined bitwise.
 */
using System;

namespace Vocab {
    [Flags]
    public enum ItemType {
        Noun = 1,
        Verb = 2,
        Adjective = 4,
        Adverb = 8,
        Other = 16
    }
}
