// Client side of the shared page shapes (QPageHelper): grid paging, dialogs, messages,
// combo boxes, delete, export, import and print. Plain JavaScript, no library.
function qmParams(form) {
    var p = new URLSearchParams();
    if (form) new FormData(form).forEach(function (v, k) { if (typeof v === 'string') p.append(k, v); });
    return p;
}

function qmRequest(method, url, body, done, fail) {
    var x = new XMLHttpRequest();
    x.open(method, url, true);
    x.setRequestHeader('X-Requested-With', 'XMLHttpRequest');
    if (typeof body === 'string') x.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
    x.onload = function () { if (x.status >= 200 && x.status < 300) done(x.responseText); else (fail || showTitle)(x.responseText || ('HTTP ' + x.status)); };
    x.onerror = function () { (fail || showTitle)('网络错误'); };
    x.send(body || null);
}

function showTitle(msg) {
    var m = document.getElementById('q-msg');
    if (!m) { m = document.createElement('div'); m.id = 'q-msg'; document.body.insertBefore(m, document.body.firstChild); }
    m.textContent = msg || '';
    m.style.display = msg ? 'block' : 'none';
}

function _showProgress() { document.body.classList.add('q-busy'); }
function _closeProgress() { document.body.classList.remove('q-busy'); }

var qmPage = 1;
function qmFormat(v, fmt) {
    if (v === null || v === undefined || /^0001-01-01/.test(v)) return '';
    v = String(v);
    if (fmt && /^\d{4}-\d\d-\d\d/.test(v)) return fmt.indexOf('H') >= 0 || fmt.indexOf('h') >= 0 ? v.substr(0, 19) : v.substr(0, 10);
    return v;
}

// Loads page `page` of the grid from its data-url with the search form's fields.
function List(page) {
    var grid = document.getElementById('grid');
    if (!grid || !grid.getAttribute('data-url')) return;
    qmPage = page || 1;
    var cols = JSON.parse(grid.getAttribute('data-columns')), key = grid.getAttribute('data-key');
    var size = parseInt(grid.getAttribute('data-page-size'), 10) || 15;
    var p = qmParams(document.getElementById('searchForm'));
    p.set('page', qmPage); p.set('rows', size);
    _showProgress();
    qmRequest('POST', grid.getAttribute('data-url'), p.toString(), function (text) {
        _closeProgress();
        var data = JSON.parse(text), rows = data.rows || [], html = '<thead><tr><th><input type="checkbox" onclick="qmCheckAll(this)"/></th>';
        cols.forEach(function (c) { html += '<th style="width:' + (c.width || 100) + 'px">' + c.title + '</th>'; });
        html += '</tr></thead><tbody>';
        rows.forEach(function (r) {
            html += '<tr><td><input type="checkbox" class="q-key" value="' + qmEsc(key ? r[key] : '') + '"/></td>';
            cols.forEach(function (c) {
                var v = qmEsc(qmFormat(r[c.field], c.format));
                if (c.link) v = '<a href="javascript:void(0)" onclick="' + c.link + '(' + qmEsc(JSON.stringify(r)) + ')">' + v + '</a>';
                var st = c.styler && window[c.styler] ? window[c.styler](r[c.field], r) || '' : '';
                html += '<td style="' + st + ';text-align:' + (c.align === 'right' || c.align === 'rigth' ? 'right' : c.align === 'center' || c.align === 'middle' ? 'center' : 'left') + '">' + v + '</td>';
            });
            html += '</tr>';
        });
        grid.innerHTML = html + '</tbody>';
        var pages = Math.max(1, Math.ceil((data.total || 0) / size)), pager = document.getElementById('pager');
        if (pager) pager.innerHTML = '共 ' + (data.total || 0) + ' 条 第 ' + qmPage + '/' + pages + ' 页 '
            + (qmPage > 1 ? '<a href="javascript:List(' + (qmPage - 1) + ')">上一页</a> ' : '')
            + (qmPage < pages ? '<a href="javascript:List(' + (qmPage + 1) + ')">下一页</a>' : '');
    }, function (msg) { _closeProgress(); showTitle(msg); });
}

function qmEsc(s) { return String(s === null || s === undefined ? '' : s).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/"/g, '&quot;'); }
function qmCheckAll(box) { document.querySelectorAll('#grid .q-key').forEach(function (c) { c.checked = box.checked; }); }

// Keys of the checked grid rows.
function getSelectKeys() {
    var keys = [];
    document.querySelectorAll('#grid .q-key:checked').forEach(function (c) { keys.push(c.value); });
    return keys;
}

// A dialog with the page `url` in a frame; its save result calls parent.closeAppWindow1().
function openAppWindow1(url, title) {
    closeAppWindow1();
    var d = document.createElement('div');
    d.id = 'q-dialog';
    d.innerHTML = '<div class="q-dialog-title">' + qmEsc(title || '') + '<a href="javascript:closeAppWindow1()">×</a></div><iframe name="q-frame" src="' + qmEsc(url) + '"></iframe>';
    document.body.appendChild(d);
}
function closeAppWindow1() { var d = document.getElementById('q-dialog'); if (d) d.parentNode.removeChild(d); }

// Opens the edit page for the one checked row, its key appended to urlPrefix.
function editSelected(urlPrefix, title) {
    var keys = getSelectKeys();
    if (keys.length !== 1) { showTitle('请选择一条记录'); return; }
    openAppWindow1(urlPrefix + encodeURIComponent(keys[0]), title);
}

// Posts a form of fields to url and shows the page it answers.
function qmSubmit(url, fields, target) {
    var f = document.createElement('form');
    f.method = 'post'; f.action = url; if (target) f.target = target;
    Object.keys(fields).forEach(function (k) { var i = document.createElement('input'); i.type = 'hidden'; i.name = k; i.value = fields[k]; f.appendChild(i); });
    document.body.appendChild(f); f.submit(); document.body.removeChild(f);
}

// Posts the checked keys as selectKey "k1:k2".
function deleteSelected(url, confirmText) {
    var keys = getSelectKeys();
    if (keys.length === 0) { showTitle('请选择要删除的记录'); return; }
    if (confirmText && !confirm(confirmText)) return;
    qmSubmit(url, { selectKey: keys.join(':') });
}

// Posts the search form's fields and the checked keys (selectKey) to an export action; the answer is the file.
function exportExcel(url) {
    var fields = { selectKey: getSelectKeys().join(':') };
    qmParams(document.getElementById('searchForm')).forEach(function (v, k) { fields[k] = v; });
    qmSubmit(url, fields);
}

// Uploads the chosen file to the controller's UploadFile, then posts its name to importUrl.
function importExcel(importUrl, input) {
    if (!input.files.length) { showTitle('请选择文件'); return; }
    var uploadUrl = importUrl.replace(/\/[^\/]*$/, '/UploadFile'), data = new FormData();
    data.append('file', input.files[0]);
    _showProgress();
    qmRequest('POST', uploadUrl, data, function (name) { _closeProgress(); qmSubmit(importUrl, { fileName: name }); }, function (msg) { _closeProgress(); showTitle(msg); });
}

// Fills a select from its data-url: a list of {ID, Text} or of the fields named by data-value-field/data-text-field.
function qmLoadCombo(sel, url) {
    url = url || sel.getAttribute('data-url');
    if (!url) return;
    qmRequest('GET', url, null, function (text) {
        var vf = sel.getAttribute('data-value-field') || 'ID', tf = sel.getAttribute('data-text-field') || 'Text';
        var value = sel.getAttribute('data-value') || sel.value, html = sel.options.length && sel.options[0].value === '' ? '<option value=""></option>' : '';
        JSON.parse(text).forEach(function (o) {
            var v = o[vf] !== undefined ? o[vf] : o.id, t = o[tf] !== undefined ? o[tf] : o.text;
            html += '<option value="' + qmEsc(v) + '"' + ((value ? value == v : o.Selected == 'true') ? ' selected' : '') + '>' + qmEsc(t) + '</option>';
        });
        sel.innerHTML = html;
        if (sel.onchange) sel.onchange();
    }, function () { });
}

// Renders tree JSON [{id,text,checked,children}] as nested check boxes.
function qmTree(el, url) {
    qmRequest('GET', url, null, function (text) {
        function node(n) {
            return '<li><label><input type="checkbox" class="q-key" value="' + qmEsc(n.id) + '"' + (n.checked ? ' checked' : '') + '/>' + qmEsc(n.text) + '</label>'
                + (n.children && n.children.length ? '<ul>' + n.children.map(node).join('') + '</ul>' : '') + '</li>';
        }
        el.innerHTML = '<ul>' + JSON.parse(text).map(node).join('') + '</ul>';
    });
}

// Print pages: opens the browser's print dialog unless the mode only shows the page, then calls back the opener.
function qmPrint(mode, callBack) {
    if (mode !== 'File' && mode !== 'Preview') window.print();
    if (callBack && window.parent && window.parent !== window && typeof window.parent[callBack] === 'function') window.parent[callBack]();
    else if (callBack && window.parent && window.parent !== window) new Function(callBack)(); // a script such as "parent.List(1);"
}

// Edit forms: hides the rows of the named fields, which the server fills, so they are not asked for either.
function qmHideRows(names) {
    names.forEach(function (n) {
        var e = document.querySelector('[name=' + n + ']'), tr = e && e.closest('tr');
        if (!tr) return;
        tr.style.display = 'none';
        tr.querySelectorAll('[required]').forEach(function (r) { r.removeAttribute('required'); });
    });
}

document.addEventListener('DOMContentLoaded', function () {
    document.querySelectorAll('select[data-url]').forEach(function (s) { qmLoadCombo(s); });
    var m = document.getElementById('q-msg');
    if (m && !m.textContent.trim()) m.style.display = 'none';
    if (document.getElementById('grid')) List(1);
});
