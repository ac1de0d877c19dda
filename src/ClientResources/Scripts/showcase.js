/* The showcase as visitors see it move; acts on the markup of Views/ShowcasePage/Index.cshtml. The current scene is
   the one in view: it plays its elements' steps and its background filters, and while playing it moves on to the
   next scene FinishDelay seconds after the steps end, with its own transition. */
(function () {
    'use strict';
    var showcase = document.querySelector('.showcase');
    if (!showcase) return;
    var scenes = Array.from(showcase.querySelectorAll('.scene'));
    var timeline = showcase.querySelector('.showcase__timeline');
    var current = -1, playing = true, timer = 0, stepsEnd = 0;
    var directions = { 'move--down': [0, -1], 'move--top': [0, 1], 'move--right': [-1, 0], 'move--left': [1, 0] };

    var marks = scenes.map(function (scene, index) {
        var mark = document.createElement('li');
        mark.addEventListener('click', function () { go(index); });
        if (timeline) timeline.appendChild(mark);
        return mark;
    });

    // "type a b,type a b" as [[type, a, b], ...]
    function list(value) {
        return (value || '').split(',').filter(Boolean).map(function (entry) { return entry.split(' '); });
    }

    // Plays an element's steps one after another, each its Delay after the previous one ends; returns their end.
    function steps(element) {
        var end = 0;
        var animations = list(element.dataset.animations).map(function (step, index) {
            var start = end + Number(step[1]);
            end = start + Number(step[2]);
            return step[0] + ' ' + step[2] + 's ease ' + start + 's ' + (index ? 'forwards' : 'both');
        });
        element.style.animation = 'none';
        void element.offsetWidth;
        element.style.animation = animations.join(', ');
        return end;
    }

    // Sets each filter of the background image to its From (1) or To (2) value.
    function filters(image, which) {
        var filter = '';
        list(image.dataset.filters).forEach(function (entry) {
            if (entry[0] === 'zoom--in') image.style.scale = entry[which];
            else if (entry[0] === 'fade--in') image.style.opacity = entry[which];
            else filter += entry[0] + '(' + entry[which] + (entry[0] === 'blur' ? 'px' : '') + ') ';
        });
        image.style.filter = filter;
    }

    function enter(index) {
        if (index === current) return;
        current = index;
        marks.forEach(function (mark, i) { mark.classList.toggle('is-current', i === index); });
        var image = scenes[index].querySelector('.scene__image[data-filters]:not([data-filters=""])');
        if (image) {
            image.style.transition = 'none';
            filters(image, 1);
            void image.offsetWidth;
            image.style.transition = '';
            filters(image, 2);
        }
        var end = Math.max.apply(null, [0].concat(Array.from(scenes[index].querySelectorAll('.element'), steps)));
        stepsEnd = Date.now() + end * 1000;
        schedule();
    }

    function schedule() {
        clearTimeout(timer);
        if (playing && current < scenes.length - 1)
            timer = setTimeout(function () { go(current + 1); },
                Math.max(0, stepsEnd - Date.now()) + Number(scenes[current].dataset.finishDelay) * 1000);
    }

    // Moves to a scene with the current scene's transition.
    function go(index) {
        var from = scenes[current], to = scenes[index];
        var type = from ? from.dataset.transition : 'scroll';
        if (!to || index === current) return;
        if (type === 'scroll') return to.scrollIntoView({ behavior: 'smooth' });
        var reveal = type === 'zoom-and-reveal-next', moving = reveal ? from : to;
        to.classList.add('scene--incoming');
        from.classList.toggle('scene--leaving', reveal);
        moving.style.animation = type + ' 1s ease both';
        enter(index);
        setTimeout(function () {
            to.classList.remove('scene--incoming');
            from.classList.remove('scene--leaving');
            moving.style.animation = '';
            to.scrollIntoView();
        }, 1000);
    }

    var observer = new IntersectionObserver(function (entries) {
        entries.forEach(function (entry) { if (entry.isIntersecting) enter(scenes.indexOf(entry.target)); });
    }, { threshold: 0.5 });
    scenes.forEach(function (scene) { observer.observe(scene); });

    function button(name, click) {
        var element = showcase.querySelector('.showcase__' + name);
        if (element) element.addEventListener('click', click);
    }
    button('play', function () {
        playing = !playing;
        showcase.classList.toggle('is-paused', !playing);
        if (playing) schedule(); else clearTimeout(timer);
    });
    button('previous', function () { go(current - 1); });
    button('next', function () { go(current + 1); });

    var parallax = Array.from(showcase.querySelectorAll('.scene__image[data-parallax-speed]:not([data-parallax-speed=""])'));
    function scroll() {
        parallax.forEach(function (image) {
            var direction = directions[image.dataset.parallaxDirection] || [0, 0];
            var shift = image.closest('.scene').getBoundingClientRect().top * Number(image.dataset.parallaxSpeed);
            image.style.translate = direction[0] * shift + 'px ' + direction[1] * shift + 'px';
        });
    }
    addEventListener('scroll', scroll);
    scroll();

    addEventListener('mousemove', function (event) {
        var x = (0.5 - event.clientX / innerWidth) * 20, y = (0.5 - event.clientY / innerHeight) * 20;
        showcase.querySelectorAll('.with--sensor').forEach(function (element) { element.style.translate = x + 'px ' + y + 'px'; });
    });
})();
