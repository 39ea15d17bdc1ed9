// Norsarex WebTabSet for ASP.NET - client script
// Each control renders a hidden container (div[data-iwtsii]) whose text is its settings as JSON.
// iwtsGG() turns every container not yet set up into rows of tabs: the top-level items, then for
// each chosen tab a row of its children. It runs on page load and again after each UpdatePanel
// refresh.

function iwtsGG() {
    var divs = document.getElementsByTagName("div");
    for (var i = 0; i < divs.length; i++) {
        if (divs[i].getAttribute("data-iwtsii") && !divs[i].iwts) {
            divs[i].iwts = new IwtsTabSet(divs[i]);
        }
    }
}

function IwtsTabSet(container) {
    var s = JSON.parse(container.textContent || "{}");
    this.container = container;
    this.s = s;
    this.prefix = s.CustomClassPrefix || "cwts";
    container.innerHTML = "";
    container.className += " " + this.prefix + "TabSet";
    iwtsStyle(container.style, s);
    if (s.Width) container.style.width = s.Width;
    if (s.Height) container.style.height = s.Height;
    if (s.ToolTip) container.title = s.ToolTip;
    this.rows = document.createElement("div");
    container.appendChild(this.rows);
    this.pathField = document.createElement("input");
    this.pathField.type = "hidden";
    this.pathField.name = container.id + "_FullPath";
    container.appendChild(this.pathField);
    var source = s.ItemsCollection || (s.ControlData ? JSON.parse(s.ControlData) : {});
    this.items = iwtsItems(source.Items || []);
    // The chosen tab of each row, from the posted path as far as its tabs are found.
    this.chosen = [];
    var parts = (s.FullPath || "").split("/").slice(1);
    for (var level = 0, items = this.items; level < parts.length; level++) {
        var tab = null;
        for (var i = 0; i < items.length; i++) if (items[i].text == parts[level]) tab = items[i];
        if (!tab) break;
        this.chosen.push(tab);
        items = tab.children;
    }
    if (this.chosen.length == 0 && s.SelectInitialItem === true && this.items.length > 0) this.chosen.push(this.items[0]);
    container.style.display = "";
    this.render();
}

function iwtsItems(entries) {
    var items = [];
    for (var i = 0; i < entries.length; i++) {
        var e = entries[i];
        if (typeof e == "string") items.push({ text: e, children: [] });
        else if (e && e.Item != null) items.push({ text: e.Item, hint: e.Hint, children: iwtsItems(e.Items || []) });
    }
    return items;
}

function iwtsStyle(style, s) {
    if (s.BackColor) style.backgroundColor = s.BackColor;
    if (s.ForeColor) style.color = s.ForeColor;
    if (s.BorderColor) style.borderColor = s.BorderColor;
    if (s.BorderStyle) style.borderStyle = s.BorderStyle.toLowerCase();
    if (s.BorderWidth) style.borderWidth = s.BorderWidth;
    var f = s.Font;
    if (f) {
        if (f.Names) style.fontFamily = f.Names;
        if (f.Size) style.fontSize = f.Size;
        if (f.Bold) style.fontWeight = "bold";
        if (f.Italic) style.fontStyle = "italic";
    }
}

// Redraws the rows and brings the posted path up to date.
IwtsTabSet.prototype.render = function () {
    this.rows.innerHTML = "";
    var path = "";
    for (var level = 0, items = this.items; items.length > 0; level++) {
        var row = document.createElement("div");
        row.className = this.prefix + "Row";
        if (level > 0 && this.s.OverlapSize) row.style.marginTop = -this.s.OverlapSize + "px";
        for (var i = 0; i < items.length; i++) row.appendChild(this.makeTab(level, items[i]));
        this.rows.appendChild(row);
        var tab = this.chosen[level];
        if (!tab) break;
        path += "/" + tab.text;
        items = tab.children;
    }
    this.pathField.value = (path || "/").replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;").replace(/"/g, "&quot;");
};

// A tab is Selected when it is the last chosen, Expanded when its children's row is open below a
// later choice, Unselected otherwise; tabs with children take the state's children image.
IwtsTabSet.prototype.makeTab = function (level, item) {
    var self = this;
    var s = this.s;
    var state = this.chosen[level] != item ? "Unselected" : level == this.chosen.length - 1 ? "Selected" : "Expanded";
    var tab = document.createElement("a");
    tab.href = "#";
    tab.className = this.prefix + state + "Tab";
    if (s[state + "BackColor"]) tab.style.backgroundColor = s[state + "BackColor"];
    if (s[state + "ForeColor"]) tab.style.color = s[state + "ForeColor"];
    var image = s["Resolved" + state + (item.children.length > 0 ? "Children" : "Item") + "ImageUrl"];
    if (image) tab.style.backgroundImage = "url('" + image + "')";
    if (!s.EnableOutline) tab.style.outline = "none";
    if (item.hint) tab.title = item.hint;
    tab.appendChild(document.createTextNode(item.text));
    tab.onclick = function () {
        if (s.Enabled !== false) {
            self.chosen.length = level;
            self.chosen.push(item);
            self.render();
        }
        return false;
    };
    return tab;
};

// The control registers iwtsGG() as a startup script through ScriptManager. Where a page has no
// ScriptManager, Mono drops that registration, so the script also starts itself once the page has
// loaded; containers already set up are left alone.
if (document.readyState == "loading") document.addEventListener("DOMContentLoaded", iwtsGG);
else iwtsGG();
