// Norsarex WebObjectTree for ASP.NET - client script
// Each control renders a hidden container (div[data-iwotaa]) whose text is its settings as JSON.
// iwotMP() turns every container not yet set up into a tree of its items, or of CustomData (the
// client tree format: rootNode, firstChild, nextSibling, innerKey, innerText, nodeCounter). It runs
// on page load and again after each UpdatePanel refresh.

function iwotMP() {
    var divs = document.getElementsByTagName("div");
    for (var i = 0; i < divs.length; i++) {
        if (divs[i].getAttribute("data-iwotaa") && !divs[i].iwot) {
            divs[i].iwot = new IwotTree(divs[i]);
        }
    }
}

// Adds a node with the text: where is "child" (last child of the selected node, or of the root
// when none is selected), "before" or "after" the selected node.
function iwotAddNode(id, text, where) {
    document.getElementById(id).iwot.addNode(text, where);
}

function iwotModifyNode(id, text) {
    document.getElementById(id).iwot.modifyNode(text);
}

function iwotDeleteNode(id) {
    document.getElementById(id).iwot.deleteNode();
}

function IwotTree(container) {
    var s = JSON.parse(container.textContent || "{}");
    this.container = container;
    this.s = s;
    this.prefix = s.CustomClassPrefix || "cwot";
    this.selected = null;
    container.innerHTML = "";
    container.className += " " + this.prefix + "Tree";
    iwotStyle(container.style, s);
    if (s.Width) container.style.width = s.Width;
    if (s.Height) container.style.height = s.Height;
    if (s.ToolTip) container.title = s.ToolTip;
    this.list = document.createElement("div");
    container.appendChild(this.list);
    this.pathField = iwotHidden(container, container.id + "_FullPath");
    if (s.CustomData) {
        var data = JSON.parse(s.CustomData);
        this.customField = iwotHidden(container, container.id + "_CustomData");
        this.counter = data.nodeCounter || 0;
        this.root = iwotFromCustom(data.rootNode || {}, null);
    } else {
        var source = s.ItemsCollection || (s.ControlData ? JSON.parse(s.ControlData) : {});
        this.root = { children: [] };
        iwotFromItems(source.Items || [], this.root);
    }
    this.select(this.find(s.FullPath || "/"));
    if (!this.selected && s.SelectInitialItem !== false) this.select(this.root.children[0] || null);
    container.style.display = "";
    this.render();
}

function iwotFromCustom(data, parent) {
    var node = { key: data.innerKey, text: data.innerText || "", parent: parent, children: [] };
    for (var child = data.firstChild; child; child = child.nextSibling) node.children.push(iwotFromCustom(child, node));
    return node;
}

function iwotToCustom(node) {
    var data = { innerKey: node.key, innerText: node.text };
    for (var i = node.children.length - 1; i >= 0; i--) {
        var child = iwotToCustom(node.children[i]);
        child.nextSibling = data.firstChild;
        data.firstChild = child;
    }
    return data;
}

// "KeyValue:[S1]Store 1" is the node with key S1 and text "Store 1".
function iwotFromItems(entries, parent) {
    for (var i = 0; i < entries.length; i++) {
        var e = entries[i];
        var text = typeof e == "string" ? e : e && e.Item;
        if (text == null) continue;
        var pair = /^KeyValue:\[([^\]]*)\](.*)$/.exec(text);
        var node = { key: pair ? pair[1] : null, text: pair ? pair[2] : text, hint: e.Hint, parent: parent, children: [] };
        parent.children.push(node);
        if (e.Items) iwotFromItems(e.Items, node);
    }
}

function iwotHidden(container, name) {
    var field = document.createElement("input");
    field.type = "hidden";
    field.name = name;
    container.appendChild(field);
    return field;
}

function iwotStyle(style, s) {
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

function iwotEncode(text) {
    return text.replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;").replace(/"/g, "&quot;");
}

// A node's part of the path: its text, as "KeyValue:[key]text" where it has a key.
function iwotSegment(node) {
    return (node.key != null ? "KeyValue:[" + node.key + "]" : "") + node.text;
}

// The path of a node: "/" and each node's segment from the top.
IwotTree.prototype.path = function (node) {
    var path = "";
    for (; node && node != this.root; node = node.parent) path = "/" + iwotSegment(node) + path;
    return path == "" ? "/" : path;
};

IwotTree.prototype.find = function (path) {
    var node = this.root;
    var parts = path.split("/").slice(1);
    for (var p = 0; p < parts.length && parts[p] != ""; p++) {
        var found = null;
        for (var i = 0; i < node.children.length; i++) {
            if (iwotSegment(node.children[i]) == parts[p]) found = node.children[i];
        }
        if (!found) return null;
        node = found;
    }
    return node == this.root ? null : node;
};

// Selects the node and opens the branches above it.
IwotTree.prototype.select = function (node) {
    this.selected = node;
    for (var n = node ? node.parent : null; n; n = n.parent) n.expanded = true;
};

// Redraws the tree and brings the posted fields up to date.
IwotTree.prototype.render = function () {
    this.list.innerHTML = "";
    this.renderChildren(this.root, []);
    this.pathField.value = iwotEncode(this.path(this.selected));
    if (this.customField) {
        this.customField.value = iwotEncode(JSON.stringify({ rootNode: iwotToCustom(this.root), nodeCounter: this.counter }));
    }
};

// lines holds, for each level above, whether a branch line runs on below it.
IwotTree.prototype.renderChildren = function (parent, lines) {
    for (var i = 0; i < parent.children.length; i++) {
        var node = parent.children[i];
        var last = i == parent.children.length - 1;
        this.list.appendChild(this.makeRow(node, lines, last));
        if (node.expanded && node.children.length > 0) this.renderChildren(node, lines.concat([!last]));
    }
};

IwotTree.prototype.image = function (name, url, title) {
    var element = document.createElement(url ? "img" : "span");
    element.className = this.prefix + name;
    if (url) element.src = url;
    if (title) element.title = title;
    return element;
};

IwotTree.prototype.makeRow = function (node, lines, last) {
    var self = this;
    var s = this.s;
    var row = document.createElement("div");
    row.className = this.prefix + "Row";
    for (var i = 0; i < lines.length; i++) {
        row.appendChild(s.ShowIndentImages !== false && lines[i] ? this.image("InnerIndent", s.ResolvedInnerIndentImageUrl) : this.image("Spacer", s.ResolvedSpacerImageUrl));
    }
    if (s.ShowIndentImages !== false) {
        row.appendChild(last ? this.image("LastIndent", s.ResolvedLastIndentImageUrl) : this.image("ItemIndent", s.ResolvedItemIndentImageUrl));
    }
    var parent = node.children.length > 0;
    if (s.ShowItemExpanders !== false) {
        var expander = parent ? (node.expanded ? this.image("Expanded", s.ResolvedExpandedImageUrl) : this.image("Collapsed", s.ResolvedCollapsedImageUrl)) : this.image("Spacer", s.ResolvedSpacerImageUrl);
        expander.onclick = function () {
            node.expanded = !node.expanded;
            self.render();
        };
        row.appendChild(expander);
    }
    if (s.ShowItemIcons !== false) {
        row.appendChild(parent ? (node.expanded ? this.image("OpenedIcon", s.ResolvedOpenedIconImageUrl) : this.image("ClosedIcon", s.ResolvedClosedIconImageUrl)) : this.image("LeafIcon", s.ResolvedLeafIconImageUrl));
    }
    var text = document.createElement("a");
    text.href = "#";
    text.className = this.prefix + (node == this.selected ? "SelectedItem" : "Item");
    if (node == this.selected) {
        if (s.SelectedBackColor) text.style.backgroundColor = s.SelectedBackColor;
        if (s.SelectedForeColor) text.style.color = s.SelectedForeColor;
    }
    if (!s.EnableOutline) text.style.outline = "none";
    if (node.hint) text.title = node.hint;
    text.appendChild(document.createTextNode(node.text));
    text.onclick = function () {
        if (s.Enabled !== false) {
            if (node == self.selected) node.expanded = !node.expanded;
            self.select(node);
            self.render();
        }
        return false;
    };
    row.appendChild(text);
    return row;
};

IwotTree.prototype.addNode = function (text, where) {
    var node = { key: "ID" + this.counter++, text: text, children: [] };
    var target = this.selected;
    if (where == "child" || !target) {
        node.parent = target || this.root;
        node.parent.children.push(node);
    } else {
        node.parent = target.parent;
        var siblings = target.parent.children;
        for (var i = 0; i < siblings.length && siblings[i] != target; i++);
        siblings.splice(where == "after" ? i + 1 : i, 0, node);
    }
    this.select(node);
    this.render();
};

IwotTree.prototype.modifyNode = function (text) {
    if (this.selected) {
        this.selected.text = text;
        this.render();
    }
};

// Removes the selected node with its branch; its parent becomes the selection.
IwotTree.prototype.deleteNode = function () {
    var node = this.selected;
    if (node) {
        var siblings = node.parent.children;
        siblings.splice(siblings.indexOf(node), 1);
        this.select(node.parent == this.root ? null : node.parent);
        this.render();
    }
};

// The control registers iwotMP() as a startup script through ScriptManager. Where a page has no
// ScriptManager, Mono drops that registration, so the script also starts itself once the page has
// loaded; containers already set up are left alone.
if (document.readyState == "loading") document.addEventListener("DOMContentLoaded", iwotMP);
else iwotMP();
