// Stand-in for Facebook's JavaScript SDK (it can't be had here): FB.init, and FB.ui answering the app-request
// dialog with the recipients the player types and the feed dialog with a post id once the player confirms.
var FB = {
    init: function (options) {
        FB.options = options;
    },
    ui: function (params, callback) {
        if (params.method === 'apprequests') {
            var to = (prompt(params.message + '\nFriend ids, separated by commas:') || '').split(',')
                .filter(function (id) { return id.trim(); });
            callback(to.length ? { request: String(Date.now()), to: to } : null);
        } else if (params.method === 'feed') {
            callback(confirm('Post to your wall?') ? { post_id: FB.options.appId + '_' + Date.now() } : null);
        }
    }
};
