// Norsarex WebDrillDown for ASP.NET - client script
// Each control renders a hidden container (div[data-iwddzz]) whose text is its settings as JSON.
// iwddQQ() turns every container not yet set up into a row of buttons, one per level of the path;
// a button opens a popup of its level's items. It runs on page load and again after each
// UpdatePanel refresh.

function iwddQQ() {
    var divs = document.getElementsByTagName("div");
    for (var i = 0; i < divs.length; i++) {
        if (divs[i].getAttribute("data-iwddzz") && !divs[i].iwdd) {
            divs[i].iwdd = new IwddControl(divs[i]);
        }
    }
}

// The path as the control posts it: "/" and the text of each button.
function iwddGetPath(id) {
    return document.getElementById(id).iwdd.getPath();
}

// Chooses the items named by the path, level by level, as far as they are found.
function iwddSetPath(id, path) {
    document.getElementById(id).iwdd.setPath(path, null);
}

function IwddControl(container) {
    var s = JSON.parse(container.textContent || "{}");
    var self = this;
    this.container = container;
    this.s = s;
    this.prefix = s.CustomClassPrefix || "cwdd";
    this.button = s.Button || {};
    this.popupStyle = s.Popup || {};
    this.url = s.ResolvedDataRetrievalUrl || s.DataRetrievalUrl || "";
    this.cache = {};
    this.levels = [];
    this.chosen = [];
    this.selectedIndex = s.SelectedIndex || 0;
    this.popup = null;

    container.innerHTML = "";
    container.className += " " + this.prefix + "DrillDown";
    iwddStyle(container.style, s);
    if (s.Width) container.style.width = s.Width;
    if (s.Height) container.style.height = s.Height;
    if (s.ToolTip) container.title = s.ToolTip;
    this.bar = document.createElement("div");
    container.appendChild(this.bar);
    this.pathField = iwddHidden(container, container.id + "_FullPath");
    this.indexField = iwddHidden(container, container.id + "_SelectedIndex");
    container.style.display = "";

    var local = s.ItemsCollection || (s.ControlData ? JSON.parse(s.ControlData) : null);
    this.remote = !local && this.url != "";
    this.levels[0] = local ? iwddLevel(local) : null;
    this.setPath(s.FullPath || "", function () {
        self.selectedIndex = s.SelectedIndex || 0;
        self.update();
    });
    document.addEventListener("mousedown", function (e) {
        if (self.popup && !self.popup.contains(e.target) && !self.bar.contains(e.target)) self.hidePopup();
    });
}

// A level: its items and the label of the button that follows the choice of one of them.
function iwddLevel(data) {
    var level = { items: [], next: data.Next || null };
    var entries = data.Items || [];
    for (var i = 0; i < entries.length; i++) {
        var e = entries[i];
        if (typeof e == "string") level.items.push({ text: e });
        else if (e && e.Item != null) level.items.push({ text: e.Item, hint: e.Hint, children: e.Items ? iwddLevel(e) : null });
    }
    return level;
}

function iwddHidden(container, name) {
    var field = document.createElement("input");
    field.type = "hidden";
    field.name = name;
    container.appendChild(field);
    return field;
}

function iwddStyle(style, s) {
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
        if (f.Underline || f.Overline || f.Strikeout) {
            style.textDecoration = (f.Underline ? "underline " : "") + (f.Overline ? "overline " : "") + (f.Strikeout ? "line-through" : "");
        }
    }
}

// "KeyValue:[S1]Store 1" shows as "Store 1".
function iwddDisplay(text) {
    return text.replace(/^KeyValue:\[[^\]]*\]/, "");
}

function iwddEncode(text) {
    return text.replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;").replace(/"/g, "&quot;");
}

// The path of the items chosen before a level, as the data service expects it: "/Americas/Chile".
IwddControl.prototype.requestPath = function (count) {
    var path = "";
    for (var i = 0; i < count; i++) path += "/" + this.chosen[i].text;
    return path == "" ? "/" : path;
};

// Hands the level's data to done: local data at once, remote data from the cache or the
// retrieval URL. A "javascript:Name" URL calls the page's function Name(controlId, requestPath,
// done), which returns the data or hands it to done later.
IwddControl.prototype.loadLevel = function (index, done) {
    var self = this;
    if (!this.remote) {
        done(this.levels[index] || null);
        return;
    }
    var path = this.requestPath(index);
    var cached = this.cache[path];
    var retention = this.s.RetentionPeriod || 0;
    if (cached && (retention <= 0 || new Date().getTime() - cached.time < retention * 1000)) {
        this.levels[index] = cached.level;
        done(cached.level);
        return;
    }
    var received = function (data) {
        var level = data ? iwddLevel(data) : null;
        self.cache[path] = { level: level, time: new Date().getTime() };
        self.levels[index] = level;
        done(level);
    };
    if (this.url.indexOf("javascript:") == 0) {
        var answer = window[this.url.substring(11)](this.container.id, path, received);
        if (answer !== undefined) received(answer);
        return;
    }
    var request = new XMLHttpRequest();
    request.open("POST", this.url, true);
    request.setRequestHeader("Content-Type", "application/json; charset=utf-8");
    request.onreadystatechange = function () {
        if (request.readyState == 4) received(request.status == 200 ? JSON.parse(request.responseText).d : null);
    };
    request.send(JSON.stringify({ controlId: this.container.id, requestPath: path }));
};

// Whether a button follows the chosen items: a chosen item with children, or, for remote data, a
// level that names its next one.
IwddControl.prototype.hasNext = function () {
    var count = this.chosen.length;
    if (count == 0) return true;
    var last = this.chosen[count - 1];
    if (this.remote) return !!(this.levels[count - 1] && this.levels[count - 1].next);
    return !!(last.children && last.children.items.length > 0);
};

IwddControl.prototype.nextLabel = function () {
    var count = this.chosen.length;
    var label = count > 0 && this.levels[count - 1] ? this.levels[count - 1].next : null;
    return label || (this.button.DefaultText != null ? this.button.DefaultText : "(select item)");
};

IwddControl.prototype.getPath = function () {
    var path = this.chosen.length > 0 ? this.requestPath(this.chosen.length) : "";
    if (this.hasNext()) path += "/" + this.nextLabel();
    return path;
};

IwddControl.prototype.setPath = function (path, done) {
    var self = this;
    var parts = path.split("/").slice(1);
    this.chosen = [];
    this.levels.length = this.remote ? 0 : 1;
    var step = function (index) {
        self.loadLevel(index, function (level) {
            var item = null;
            for (var i = 0; level && index < parts.length && i < level.items.length; i++) {
                if (level.items[i].text == parts[index]) item = level.items[i];
            }
            if (item) {
                self.choose(index, item);
                step(index + 1);
            } else if (done) {
                done();
            } else {
                self.update();
            }
        });
    };
    step(0);
};

IwddControl.prototype.choose = function (index, item) {
    this.chosen.length = index;
    this.chosen.push(item);
    this.levels.length = index + 1;
    if (!this.remote) this.levels[index + 1] = item.children || null;
    this.selectedIndex = index;
};

// Redraws the buttons and brings the posted fields up to date.
IwddControl.prototype.update = function () {
    this.bar.innerHTML = "";
    var count = this.chosen.length + (this.hasNext() ? 1 : 0);
    for (var i = 0; i < count; i++) {
        this.bar.appendChild(this.makeButton(i, i < this.chosen.length ? iwddDisplay(this.chosen[i].text) : this.nextLabel()));
    }
    this.pathField.value = iwddEncode(this.getPath());
    this.indexField.value = this.selectedIndex;
};

IwddControl.prototype.makeButton = function (index, text) {
    var self = this;
    var b = this.button;
    var button = document.createElement("a");
    button.href = "#";
    button.className = this.prefix + "Button";
    iwddStyle(button.style, b);
    if (index == this.selectedIndex) {
        if (b.SelectedBackColor) button.style.backgroundColor = b.SelectedBackColor;
        if (b.SelectedForeColor) button.style.color = b.SelectedForeColor;
    }
    if (index == 0) {
        if (this.s.TabIndex) button.tabIndex = this.s.TabIndex;
        if (this.s.AccessKey) button.accessKey = this.s.AccessKey;
    }
    if (!this.s.EnableOutline) button.style.outline = "none";
    button.appendChild(document.createTextNode(text));
    var arrow = document.createElement(b.ResolvedDropdownImageUrl ? "img" : "span");
    arrow.className = this.prefix + "Arrow";
    if (b.ResolvedDropdownImageUrl) arrow.src = b.ResolvedDropdownImageUrl;
    button.appendChild(arrow);
    button.onclick = function () {
        if (self.s.Enabled !== false) {
            if (self.popup && self.popupIndex == index) self.hidePopup();
            else self.showPopup(index, button);
        }
        return false;
    };
    var showTimer = this.s.ShowTimer || 0, hideTimer = this.s.HideTimer || 0;
    button.onmouseover = function () {
        clearTimeout(self.hideTimeout);
        if (showTimer > 0 && self.s.Enabled !== false && !(self.popup && self.popupIndex == index)) {
            clearTimeout(self.showTimeout);
            self.showTimeout = setTimeout(function () { self.showPopup(index, button); }, showTimer);
        }
    };
    button.onmouseout = function () {
        clearTimeout(self.showTimeout);
        self.startHide(hideTimer);
    };
    return button;
};

IwddControl.prototype.startHide = function (hideTimer) {
    var self = this;
    if (hideTimer > 0) this.hideTimeout = setTimeout(function () { self.hidePopup(); }, hideTimer);
};

IwddControl.prototype.hidePopup = function () {
    if (this.popup) {
        this.popup.parentNode.removeChild(this.popup);
        this.popup = null;
        if (this.popupArrow) this.popupArrow.src = this.button.ResolvedDropdownImageUrl;
    }
};

IwddControl.prototype.showPopup = function (index, button) {
    var self = this;
    this.hidePopup();
    var popup = document.createElement("div");
    popup.className = this.prefix + "Reset " + this.prefix + "Popup";
    iwddStyle(popup.style, this.popupStyle);
    var rect = button.getBoundingClientRect();
    popup.style.left = (rect.left + window.pageXOffset) + "px";
    popup.style.top = (rect.bottom + window.pageYOffset) + "px";
    popup.appendChild(document.createTextNode(this.s.LoadingText || "Loading..."));
    popup.onmouseover = function () { clearTimeout(self.hideTimeout); };
    popup.onmouseout = function () { self.startHide(self.s.HideTimer || 0); };
    document.body.appendChild(popup);
    this.popup = popup;
    this.popupIndex = index;
    this.popupArrow = button.getElementsByTagName("img")[0];
    if (this.popupArrow && this.button.ResolvedSelectedDropdownImageUrl) this.popupArrow.src = this.button.ResolvedSelectedDropdownImageUrl;
    this.loadLevel(index, function (level) {
        if (self.popup != popup) return;
        popup.innerHTML = "";
        var items = level ? level.items : [];
        for (var i = 0; i < items.length; i++) popup.appendChild(self.makeItem(index, items[i]));
    });
};

IwddControl.prototype.makeItem = function (index, item) {
    var self = this;
    var p = this.popupStyle;
    var entry = document.createElement("div");
    var chosen = this.chosen[index] && this.chosen[index].text == item.text;
    entry.className = this.prefix + (chosen ? "SelectedItem" : "Item");
    entry.appendChild(document.createTextNode(iwddDisplay(item.text)));
    if (item.hint) entry.title = item.hint;
    var colour = function (on) {
        entry.style.backgroundColor = (on ? p.SelectedBackColor : p.BackColor) || "";
        entry.style.color = (on ? p.SelectedForeColor : p.ForeColor) || "";
    };
    colour(chosen);
    entry.onmouseover = function () { colour(true); };
    entry.onmouseout = function () { colour(chosen); };
    entry.onclick = function () {
        self.hidePopup();
        self.choose(index, item);
        self.update();
    };
    return entry;
};

// The control registers iwddQQ() as a startup script through ScriptManager. Where a page has no
// ScriptManager, Mono drops that registration, so the script also starts itself once the page has
// loaded; containers already set up are left alone.
if (document.readyState == "loading") document.addEventListener("DOMContentLoaded", iwddQQ);
else iwddQQ();
