// The slot machine: spins the three reels and reports spins, friend invitations, wall posts and lottery
// entries to the server; the credits on the page follow every answer.
$(function () {
    var symbols = ['7', 'BAR', 'Cherry', 'Lemon', 'Bell', 'Plum'];

    function show(result, message) {
        $('#credits').text(result.FinalCredit);
        $('#message').text(message);
    }

    $('#spin').click(function () {
        var positions = $('.reel').map(function () {
            var position = Math.floor(Math.random() * symbols.length);
            $(this).text(symbols[position]);
            return position;
        }).get();
        $.post('/Home/PostResult', { SlotAPosition: positions[0], SlotBPosition: positions[1], SlotCPosition: positions[2] },
            function (result) { show(result, 'You win ' + result.CurrentWin + ' credits'); });
    });

    $('#invite').click(function () {
        FB.ui({ method: 'apprequests', message: 'Come and play Evtatro!' }, function (response) {
            if (response && response.to)
                $.post('/Home/SaveAppRequestsMade', { totalRequests: response.to.length },
                    function (result) { show(result, 'Your invitations earned ' + result.CurrentWin + ' credits'); });
        });
    });

    $('#wall').click(function () {
        FB.ui({ method: 'feed', name: 'Evtatro', description: 'I am playing Evtatro!' }, function (response) {
            if (response && response.post_id)
                $.post('/Home/SavePostToWall', function (result) { show(result, 'Your wall post earned ' + result.CurrentWin + ' credits'); });
        });
    });

    $('#lottery').click(function () {
        $.post('/Home/EnterLottery', function (result) {
            if (result)
                show(result, 'You are in the lottery');
            else
                $('#message').text('Not enough credits to enter the lottery');
        });
    });
});
