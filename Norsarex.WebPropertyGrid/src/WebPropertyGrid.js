// Norsarex WebPropertyGrid for ASP.NET - client script
// The server writes the grid (div[data-iwpgvv]); this script opens and closes its categories and
// sub-objects, shows the description of the chosen property, and keeps the posted field
// <ClientID>_Values (the editors' texts as HTML-encoded JSON) up to date. An edit is sent as the
// grid's update mode says: with the next postback, at once in the background (the panel's async
// postback inside an UpdatePanel), or by posting the page back.

function iwpgKV() {
    var divs = document.getElementsByTagName("div");
    for (var i = 0; i < divs.length; i++) {
        if (divs[i].getAttribute("data-iwpgvv") && !divs[i].iwpg) {
            divs[i].iwpg = new IwpgGrid(divs[i]);
        }
    }
}

// The text of a property's editor; name is its path, such as "Font.Bold".
function iwpgGetValue(id, name) {
    return document.getElementById(id).iwpg.editor(name).value;
}

// Puts the text into a property's editor and sends it as the update mode says.
function iwpgSetValue(id, name, value) {
    var grid = document.getElementById(id).iwpg;
    var editor = grid.editor(name);
    editor.value = value;
    grid.changed(editor);
}

// The categories and sub-objects the visitor opened or closed, by grid and row, so that a grid
// that a background update puts in place keeps them.
var iwpgOpen = {};

function iwpgSetOpen(expander, open) {
    expander.className = open ? "cwpgExpander cwpgExpanded" : "cwpgExpander cwpgCollapsed";
}

function iwpgRowKey(expander) {
    var row = expander.parentNode.parentNode;
    return row.getAttribute("data-path") || "/" + row.getAttribute("data-category");
}

function IwpgGrid(container) {
    var self = this;
    this.container = container;
    this.field = container.querySelector("input[name='" + container.id + "_Values']");
    this.description = container.querySelector(".cwpgDescription");
    this.open = iwpgOpen[container.id] || (iwpgOpen[container.id] = {});
    var expanders = container.querySelectorAll(".cwpgExpander");
    for (var i = 0; i < expanders.length; i++) {
        var open = this.open[iwpgRowKey(expanders[i])];
        if (open !== undefined) iwpgSetOpen(expanders[i], open);
    }
    this.showRows();
    this.store();
    container.addEventListener("input", function (e) {
        e.target.removeAttribute("data-value");
        self.store();
    });
    container.addEventListener("change", function (e) {
        if (e.target.className == "cwpgEditor") self.changed(e.target);
    });
    container.addEventListener("click", function (e) {
        var row = e.target;
        while (row != container && row.tagName != "TR") row = row.parentNode;
        if (row == container) return;
        if (row.className == "cwpgCategory" || e.target.className.indexOf("cwpgExpander") == 0) {
            var expander = row.querySelector(".cwpgExpander");
            var open = expander.className != "cwpgExpander cwpgExpanded";
            iwpgSetOpen(expander, open);
            self.open[iwpgRowKey(expander)] = open;
            self.showRows();
        }
        if (row.className.indexOf("cwpgProperty") == 0) self.select(row);
    });
    container.addEventListener("focusin", function (e) {
        var row = e.target;
        while (row != container && row.tagName != "TR") row = row.parentNode;
        if (row != container) self.select(row);
    });
}

IwpgGrid.prototype.editor = function (name) {
    return this.container.querySelector(".cwpgEditor[data-name='" + name + "']");
};

IwpgGrid.prototype.values = function () {
    var values = {};
    var editors = this.container.querySelectorAll(".cwpgEditor");
    for (var i = 0; i < editors.length; i++) {
        // An editor that shows what an edit made of the value posts the value the object holds.
        var value = editors[i].getAttribute("data-value");
        values[editors[i].getAttribute("data-name")] = value != null ? value : editors[i].value;
    }
    return values;
};

// Stores every editor's text in the posted field.
IwpgGrid.prototype.store = function () {
    this.field.value = JSON.stringify(this.values()).replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;").replace(/"/g, "&quot;");
};

IwpgGrid.prototype.changed = function (editor) {
    editor.removeAttribute("data-value");
    var preview = editor.nextSibling;
    if (preview && preview.className == "cwpgSwatch") preview.style.backgroundColor = editor.value;
    if (preview && preview.className == "cwpgImage") preview.src = editor.value;
    this.store();
    var mode = this.container.getAttribute("data-updatemode");
    var uniqueId = this.container.getAttribute("data-uniqueid");
    if (mode == "2" || (mode == "1" && this.container.getAttribute("data-async"))) __doPostBack(uniqueId, "");
    else if (mode == "1") this.update();
};

// Posts the form in the background and puts the grid of the latest answer in place of this one,
// keeping the texts edited while the answer was on its way. The page's state fields take the
// answer's, so the next postback starts from the object as this update left it.
IwpgGrid.prototype.update = function () {
    var self = this;
    var container = this.container;
    var form = container;
    while (form && form.tagName != "FORM") form = form.parentNode;
    var sent = this.values();
    var request = new XMLHttpRequest();
    this.request = request;
    request.open("POST", form.action, true);
    request.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
    request.onreadystatechange = function () {
        if (request.readyState != 4 || request.status != 200 || self.request != request) return;
        var page = new DOMParser().parseFromString(request.responseText, "text/html");
        var answer = page.getElementById(container.id);
        if (answer && container.parentNode) {
            var state = page.querySelectorAll("input[type='hidden'][name^='__']");
            for (var i = 0; i < state.length; i++) {
                if (form.elements[state[i].name]) form.elements[state[i].name].value = state[i].value;
            }
            var current = self.values();
            var focused = document.activeElement && document.activeElement.getAttribute("data-name");
            var grid = document.importNode(answer, true);
            container.parentNode.replaceChild(grid, container);
            grid.iwpg = new IwpgGrid(grid);
            for (var name in current) {
                var editor = grid.iwpg.editor(name);
                if (editor && current[name] !== sent[name]) {
                    editor.value = current[name];
                    editor.removeAttribute("data-value");
                }
                if (editor && name == focused) editor.focus();
            }
            grid.iwpg.store();
        }
    };
    request.send(new URLSearchParams(new FormData(form)).toString());
};

// A row shows while its category and every object above it are open.
IwpgGrid.prototype.showRows = function () {
    var open = {};
    var headers = this.container.querySelectorAll("tr.cwpgCategory");
    for (var i = 0; i < headers.length; i++) {
        open[headers[i].getAttribute("data-category")] = !!headers[i].querySelector(".cwpgExpanded");
    }
    var rows = this.container.querySelectorAll("tr.cwpgProperty");
    for (i = 0; i < rows.length; i++) {
        var path = rows[i].getAttribute("data-path");
        var category = rows[i].getAttribute("data-category");
        var show = category == "" || open[category];
        for (var dot = path.indexOf("."); show && dot > 0; dot = path.indexOf(".", dot + 1)) {
            var parent = this.container.querySelector("tr[data-path='" + path.substring(0, dot) + "'] .cwpgExpander");
            show = !parent || parent.className == "cwpgExpander cwpgExpanded";
        }
        rows[i].style.display = show ? "" : "none";
    }
};

IwpgGrid.prototype.select = function (row) {
    var selected = this.container.querySelector("tr.cwpgSelected");
    if (selected) selected.className = "cwpgProperty";
    row.className = "cwpgProperty cwpgSelected";
    this.description.innerHTML = "";
    var title = document.createElement("b");
    title.appendChild(document.createTextNode(row.getAttribute("data-title")));
    this.description.appendChild(title);
    this.description.appendChild(document.createTextNode(row.getAttribute("data-description") || ""));
};

// The control registers iwpgKV() as a startup script through ScriptManager. Where a page has no
// ScriptManager, Mono drops that registration, so the script also starts itself once the page has
// loaded; grids already set up are left alone.
if (document.readyState == "loading") document.addEventListener("DOMContentLoaded", iwpgKV);
else iwpgKV();
