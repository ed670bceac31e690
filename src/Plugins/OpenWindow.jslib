// WebGL plugin for Link.cs: openWindow opens the given address in a new browser window.
mergeInto(LibraryManager.library, {
    openWindow: function (url) {
        window.open(UTF8ToString(url), "_blank");
    }
});
