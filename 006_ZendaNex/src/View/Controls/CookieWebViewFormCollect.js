// Reports a sign-in page's visible inputs ({ ID, Name, Type, Value }) to the app's form bridge
// (ZendaNexJSForm.collect) whenever a form on the page is submitted.
(function () {
    function collect() {
        if (!window.ZendaNexJSForm) {
            return;
        }
        var fields = [];
        var inputs = document.getElementsByTagName('input');
        for (var i = 0; i < inputs.length; i++) {
            var input = inputs[i];
            if (input.type === 'hidden' || input.type === 'submit' || input.type === 'button') {
                continue;
            }
            fields.push({ ID: input.id, Name: input.name, Type: input.type, Value: input.value });
        }
        window.ZendaNexJSForm.collect(JSON.stringify(fields));
    }
    document.addEventListener('submit', collect, true);
})();
