// Fills a sign-in page's inputs with the fields kept from the last sign-in: called with an array
// of { ID, Name, Type, Value } (CookieWebView.GetInputFieldsAutoFillScript appends the call).
(function (fields) {
    fields.forEach(function (field) {
        var input = (field.ID && document.getElementById(field.ID)) ||
                    (field.Name && document.getElementsByName(field.Name)[0]);
        if (!input || (field.Type && input.type !== field.Type)) {
            return;
        }
        input.value = field.Value;
        input.dispatchEvent(new Event('input', { bubbles: true }));
        input.dispatchEvent(new Event('change', { bubbles: true }));
    });
})
